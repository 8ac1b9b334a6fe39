using System.ServiceModel;
using Normevex.Core.Wcf;

namespace Normevex.Core.Events
{
    /// <summary>
    /// The server program's event collection: it gathers the racks' events into the repository's
    /// event store and keeps the unacknowledged counts in the cache service
    /// ("EventCollectionService.UnacknowledgedAlarmEvents", "...UnacknowledgedSystemEvents").
    /// The client only listens: every channel that has called the service (ChannelWrapper calls
    /// IsAlive on connecting) gets EventsCollected.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IEventCollectionServiceEvents))]
    public interface IEventCollectionService : IService
    {
    }
}
