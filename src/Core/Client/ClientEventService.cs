using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Writes the rack's events to the log as they reach the runtime defaults store. Events are
    /// gathered as the store adds or updates them and logged on each pass of the poller, the
    /// newest state of each event once; they wait while the display configuration they refer to
    /// has not loaded.
    /// </summary>
    public class ClientEventService : IClientService
    {
        private readonly IActiveDisplayConfig activeDisplayConfig;
        private readonly IStore runtimeDefaults;
        private readonly IPoller poller;
        private readonly List<PropertyInfo> columns = RecordColumns.Of(typeof(EventView));
        private readonly Dictionary<Guid, EventView> pending = new Dictionary<Guid, EventView>();

        public ClientEventService(IActiveDisplayConfig activeDisplayConfig, IStore runtimeDefaults, IPoller poller)
        {
            this.activeDisplayConfig = activeDisplayConfig;
            this.runtimeDefaults = runtimeDefaults;
            this.poller = poller;
        }

        public void Start()
        {
            runtimeDefaults.Added += Gather;
            runtimeDefaults.Updated += Gather;
            runtimeDefaults.NewDatabase += () => Gather(runtimeDefaults.All(new EventView()));
            Gather(runtimeDefaults.All(new EventView()));
            poller.Loop(LogEvents);
        }

        private void Gather(IEnumerable<Record> records)
        {
            lock (pending)
            {
                foreach (var record in records.OfType<EventView>())
                {
                    pending[record.Id] = record;
                }
            }
        }

        private void LogEvents()
        {
            if (!activeDisplayConfig.IsConfigurationLoaded) return;
            List<EventView> events;
            lock (pending)
            {
                events = pending.Values.ToList();
                pending.Clear();
            }
            foreach (var record in events)
            {
                Log.AtInfo(string.Join(", ", columns.Zip(RecordColumns.Values(record, columns), (c, v) => c.Name + "=" + v)), "Event");
            }
        }
    }
}
