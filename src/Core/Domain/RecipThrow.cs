using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A throw of a reciprocating compressor.
    /// </summary>
    public class RecipThrow : Record
    {
    }
}
