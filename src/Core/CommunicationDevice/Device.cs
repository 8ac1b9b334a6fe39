using Normevex.Core.Model;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// A rack that the client can connect to.
    /// </summary>
    public class Device : Record
    {
    }
}
