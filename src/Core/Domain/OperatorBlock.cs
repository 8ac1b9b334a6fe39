using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A logic operator of a relay equation.
    /// </summary>
    public class OperatorBlock : Record
    {
    }
}
