using System;
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Polls the active device for its measurement values, keeps the latest of each, and hands
    /// them to the subscribers. A file-transfer device is not polled: its values come from the
    /// opened file through Set.
    /// </summary>
    public class DataService : IDataService, IClientService
    {
        private readonly object locker = new object();
        private readonly IDeviceSelector selector;
        private readonly IPoller poller;
        private readonly IStore store;
        private readonly bool storeValues;
        private readonly bool notifyAllValues;
        private readonly bool clearOnDisconnect;
        private readonly Dictionary<Guid, Data> values = new Dictionary<Guid, Data>();
        private readonly List<Tuple<Action<IEnumerable<Data>>, Guid>> subscribers = new List<Tuple<Action<IEnumerable<Data>>, Guid>>();
        private readonly HashSet<Guid> stored = new HashSet<Guid>();

        /// <param name="storeValues">Also keep every value in the store, for what reads it there
        /// (snapshot collection, loggers).</param>
        /// <param name="notifyAllValues">Hand the subscribers every value of each poll; otherwise
        /// only the values that changed since the last.</param>
        /// <param name="clearOnDisconnect">Drop the values when the device is no longer
        /// connected, so that no screen shows stale values.</param>
        public DataService(IDeviceSelector selector, IPoller poller, IStore store, bool storeValues, bool notifyAllValues, bool clearOnDisconnect = true)
        {
            this.selector = selector;
            this.poller = poller;
            this.store = store;
            this.storeValues = storeValues;
            this.notifyAllValues = notifyAllValues;
            this.clearOnDisconnect = clearOnDisconnect;
        }

        /// <summary>
        /// Has the device selector follow its devices (so that the first becomes the active
        /// device) and starts polling.
        /// </summary>
        public void Start()
        {
            var devices = selector as ViewModel;
            if (devices != null)
            {
                devices.Active = true;
            }
            poller.Loop(Poll);
        }

        /// <summary>
        /// One pass: reads the active device's values, or clears them once it is disconnected.
        /// </summary>
        public void Poll()
        {
            var device = selector.ActiveDevice;
            if (device == null || !selector.IsConnected)
            {
                if (clearOnDisconnect)
                {
                    lock (locker)
                    {
                        values.Clear();
                    }
                }
                return;
            }
            if (device.ConnectionType == ConnectionType.FileTransfer)
            {
                return;
            }
            Take(device.Get(Resource.Data).OfType<Data>().ToList());
        }

        public void Set(IEnumerable<Data> data)
        {
            Take(data.ToList());
        }

        public void Subscribe(Action<IEnumerable<Data>> handler, Guid id)
        {
            lock (locker)
            {
                subscribers.Add(Tuple.Create(handler, id));
            }
        }

        public void Unsubscribe(Action<IEnumerable<Data>> handler)
        {
            lock (locker)
            {
                subscribers.RemoveAll(s => s.Item1 == handler);
            }
        }

        public IEnumerable<Data> Snapshot()
        {
            lock (locker)
            {
                return values.Values.Select(d => d.Clone<Data>()).ToList();
            }
        }

        /// <summary>
        /// Keeps the values that arrived and tells the subscribers.
        /// </summary>
        private void Take(List<Data> data)
        {
            List<Data> changed;
            List<Tuple<Action<IEnumerable<Data>>, Guid>> handlers;
            lock (locker)
            {
                changed = new List<Data>();
                foreach (var item in data)
                {
                    Data held;
                    if (!values.TryGetValue(item.Id, out held) || held.Value != item.Value || held.Status != item.Status || held.TimeStamp != item.TimeStamp)
                    {
                        values[item.Id] = item;
                        changed.Add(item);
                    }
                }
                handlers = subscribers.ToList();
            }
            if (storeValues && changed.Count > 0)
            {
                Keep(changed);
            }
            var sent = notifyAllValues ? data : changed;
            if (sent.Count == 0)
            {
                return;
            }
            foreach (var handler in handlers)
            {
                var forHandler = handler.Item2 == Guid.Empty ? sent : sent.Where(d => d.Id == handler.Item2).ToList();
                if (forHandler.Count == 0)
                {
                    continue;
                }
                try
                {
                    handler.Item1(forHandler);
                }
                catch (Exception ex)
                {
                    Log.AtError("Data subscriber failed: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Adds the values new to the store and updates the others.
        /// </summary>
        private void Keep(List<Data> changed)
        {
            var added = new List<Record>();
            var updated = new List<Record>();
            lock (stored)
            {
                foreach (var item in changed)
                {
                    (stored.Add(item.Id) ? added : updated).Add(item.Clone<Data>());
                }
            }
            if (added.Count > 0)
            {
                store.AddMany(added);
            }
            if (updated.Count > 0)
            {
                store.UpdateMany(updated);
            }
        }
    }
}
