using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// What a rack reports of the module in a slot.
    /// </summary>
    public class ModuleInformation : Record
    {
    }
}
