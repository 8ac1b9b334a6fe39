using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A scheduled job of a rack.
    /// </summary>
    public class RackJobConfiguration : Record
    {
    }
}
