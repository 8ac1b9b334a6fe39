using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An input of a relay equation.
    /// </summary>
    public class InputBlock : Record
    {
    }
}
