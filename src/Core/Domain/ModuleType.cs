using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The template of a module.
    /// </summary>
    public class ModuleType : Record
    {
    }
}
