using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A relay output driven by a logic equation.
    /// </summary>
    public class Relay : Record
    {
    }
}
