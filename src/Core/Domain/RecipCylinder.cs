using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A cylinder of a reciprocating compressor.
    /// </summary>
    public class RecipCylinder : Record
    {
    }
}
