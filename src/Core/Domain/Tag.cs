using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A named tag that groups records, such as an asset level.
    /// </summary>
    public class Tag : Record
    {
    }
}
