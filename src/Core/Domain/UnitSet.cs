using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A set of units that a scale type chooses between.
    /// </summary>
    public class UnitSet : Record
    {
    }
}
