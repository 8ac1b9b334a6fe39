using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A bearing of a machine train.
    /// </summary>
    public class Bearing : Record
    {
    }
}
