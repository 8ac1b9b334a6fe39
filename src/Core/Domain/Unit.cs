using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A unit of measure.
    /// </summary>
    public class Unit : Record
    {
    }
}
