// Stand-in for the server program that commands the racks: not the real server.
using System.ServiceModel;

namespace Normevex.StandIn
{
    /// <summary>
    /// The memory repository ("MemoryRepository" endpoint): the same in-memory repository, a type
    /// of its own only so that App.config can give it its own &lt;service&gt; element and address.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class MemoryRepositoryService : RepositoryService
    {
    }
}
