using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A position measurement.
    /// </summary>
    public class Position : Record
    {
    }
}
