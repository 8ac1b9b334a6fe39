using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An input channel of a module.
    /// </summary>
    public class Channel : Record
    {
    }
}
