using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A remote rack that the user has connected to.
    /// </summary>
    public class RemoteRackConnection : Record
    {
    }
}
