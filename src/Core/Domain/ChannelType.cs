using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The template of a channel: its kind and whether it is virtual.
    /// </summary>
    public class ChannelType : Record
    {
    }
}
