using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The settings of a PI historian adapter.
    /// </summary>
    public class PIConfiguration : Record
    {
    }
}
