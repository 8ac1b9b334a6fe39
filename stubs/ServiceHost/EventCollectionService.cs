// Stand-in for the server program that commands the racks: not the real server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Normevex.Core;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Events;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.StandIn
{
    /// <summary>
    /// The event collection: counts the simulated device's events as unacknowledged system events
    /// in the cache, under the ids the client's event screens read, keeps them in the memory
    /// repository's event store (Stores.Event), where those screens list them, and tells the
    /// clients that call it. Acknowledging marks the kept events of its kind acknowledged.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class EventCollectionService : IEventCollectionService
    {
        public const string AlarmCountId = "EventCollectionService.UnacknowledgedAlarmEvents";
        public const string SystemCountId = "EventCollectionService.UnacknowledgedSystemEvents";

        private readonly CacheService cache;
        private readonly RepositoryService memory;
        private readonly Subscribers<IEventCollectionServiceEvents> subscribers = new Subscribers<IEventCollectionServiceEvents>();
        private int systemEvents;

        public EventCollectionService(CacheService cache, RepositoryService memory)
        {
            this.cache = cache;
            this.memory = memory;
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
            Keep(text);
            cache.Set(SystemCountId, Interlocked.Increment(ref systemEvents));
            subscribers.Notify(callback => callback.EventsCollected(1));
        }

        /// <summary>
        /// The operator acknowledged the alarms: none is left unacknowledged.
        /// </summary>
        public void AcknowledgeAlarms()
        {
            Acknowledge(Resource.Alarm);
            cache.Set(AlarmCountId, 0);
        }

        /// <summary>
        /// The operator acknowledged the system events: none is left unacknowledged.
        /// </summary>
        public void AcknowledgeSystemEvents()
        {
            Interlocked.Exchange(ref systemEvents, 0);
            Acknowledge(Resource.System);
            cache.Set(SystemCountId, 0);
        }

        /// <summary>
        /// Adds the system event to the event store, numbered after the events kept there. An
        /// EventView has no text of its own: the text goes where a rack's event tells where it
        /// happened (AssetPath).
        /// </summary>
        private void Keep(string text)
        {
            ChangeEvents(events => events.Add(new EventView
            {
                EventType = Resource.System,
                SequenceNumber = (uint)events.OfType<EventView>().Count() + 1,
                AssetPath = text
            }));
        }

        /// <summary>
        /// Marks the kept events of the kind acknowledged.
        /// </summary>
        private void Acknowledge(Resource kind)
        {
            ChangeEvents(events => events.OfType<EventView>().Where(e => e.EventType == kind).ToList().ForEach(e => e.Acknowledged = true));
        }

        private void ChangeEvents(Action<List<Record>> change)
        {
            lock (memory)
            {
                var events = RecordSerializer.FromBytes(memory.Retrieve(Stores.Event));
                change(events);
                memory.Send(Stores.Event, RecordSerializer.ToBytes(events));
            }
        }
    }
}
