using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The data collection settings of a rack.
    /// </summary>
    public class RackCollectionConfiguration : Record
    {
    }
}
