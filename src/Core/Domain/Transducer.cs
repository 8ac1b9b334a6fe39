using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The sensor that feeds a channel.
    /// </summary>
    public class Transducer : Record
    {
    }
}
