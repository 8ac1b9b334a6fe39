// Stand-in for the server program that commands the racks: not the real server.
using System.ServiceModel;
using System.Threading;
using Normevex.Core;
using Normevex.Core.Events;

namespace Normevex.StandIn
{
    /// <summary>
    /// The event collection: counts the simulated device's events as unacknowledged system events
    /// in the cache, under the ids the client's event screens read, and tells the clients that
    /// call it.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class EventCollectionService : IEventCollectionService
    {
        public const string AlarmCountId = "EventCollectionService.UnacknowledgedAlarmEvents";
        public const string SystemCountId = "EventCollectionService.UnacknowledgedSystemEvents";

        private readonly CacheService cache;
        private readonly Subscribers<IEventCollectionServiceEvents> subscribers = new Subscribers<IEventCollectionServiceEvents>();
        private int systemEvents;

        public EventCollectionService(CacheService cache)
        {
            this.cache = cache;
            cache.Set(AlarmCountId, 0);
            cache.Set(SystemCountId, 0);
        }

        public bool IsAlive()
        {
            subscribers.AddCaller();
            return true;
        }

        public void CollectSystemEvent(string text)
        {
            Log.AtInfo("Event: " + text);
            cache.Set(SystemCountId, Interlocked.Increment(ref systemEvents));
            subscribers.Notify(callback => callback.EventsCollected(1));
        }

        /// <summary>
        /// The operator acknowledged the alarms: none is left unacknowledged.
        /// </summary>
        public void AcknowledgeAlarms()
        {
            cache.Set(AlarmCountId, 0);
        }

        /// <summary>
        /// The operator acknowledged the system events: none is left unacknowledged.
        /// </summary>
        public void AcknowledgeSystemEvents()
        {
            Interlocked.Exchange(ref systemEvents, 0);
            cache.Set(SystemCountId, 0);
        }
    }
}
