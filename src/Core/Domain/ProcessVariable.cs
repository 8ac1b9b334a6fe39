using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A process variable input.
    /// </summary>
    public class ProcessVariable : Record
    {
    }
}
