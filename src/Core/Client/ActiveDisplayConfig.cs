using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Data;
using Normevex.Core.Domain;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The configuration that the at-a-glance displays show, read from its store: the tags as the
    /// machine trains and the system records as the racks. It counts as loaded once the store has
    /// delivered its records, and is read again whenever tags or system records change. It holds
    /// the newest data of each record by the record's Id, and hands it to the train or rack of
    /// that Id (its Data), which the at-a-glance screens show. The last one made is StaticActive,
    /// for the controls that cannot be handed one.
    /// </summary>
    public class ActiveDisplayConfig : IActiveDisplayConfig, IClientService
    {
        private readonly IStore store;
        private readonly object locker = new object();
        private readonly Dictionary<Guid, Data> data = new Dictionary<Guid, Data>();

        /// <summary>
        /// Made on the UI thread, so that the display collections can be changed from the store's
        /// threads afterwards.
        /// </summary>
        public ActiveDisplayConfig(IStore store)
        {
            this.store = store;
            Trains = new ObservableCollection<Record>();
            Racks = new ObservableCollection<Record>();
            try
            {
                ShareCollections();
            }
            catch (Exception ex) when (ex is FileNotFoundException || ex is TypeLoadException)
            {
                // No WPF here (Mono): there are no views to keep in step.
            }
            StaticActive = this;
        }

        public static ActiveDisplayConfig StaticActive { get; private set; }

        public event Action ConfigurationLoaded;

        public event Action<IEnumerable<Data>> DataUpdated;

        public bool IsConfigurationLoaded { get; private set; }

        public ObservableCollection<Record> Trains { get; private set; }

        public ObservableCollection<Record> Racks { get; private set; }

        public void Start()
        {
            store.NewDatabase += Load;
            store.Added += Reload;
            store.Updated += Reload;
            store.Deleted += Reload;
            if (store.All(new Record()).Any())
            {
                Load();
            }
        }

        public void UpdateData(IEnumerable<Data> data)
        {
            var list = data.ToList();
            lock (locker)
            {
                foreach (var item in list)
                {
                    this.data[item.Id] = item;
                }
                var ids = new HashSet<Guid>(list.Select(item => item.Id));
                foreach (var record in Trains.Concat(Racks).Where(r => ids.Contains(r.Id)))
                {
                    Show(record);
                }
            }
            DataUpdated?.Invoke(list);
        }

        /// <summary>
        /// The newest data of the record, or null.
        /// </summary>
        public Data GetData(Guid recordId)
        {
            Data found;
            lock (locker)
            {
                this.data.TryGetValue(recordId, out found);
            }
            return found;
        }

        private void Reload(IEnumerable<Record> changed)
        {
            if (changed.Any(r => r is Tag || r is SystemRecord))
            {
                Load();
            }
        }

        private void Load()
        {
            var trains = store.All(new Tag()).Cast<Record>().ToList();
            var racks = store.All(new SystemRecord()).Cast<Record>().ToList();
            lock (locker)
            {
                Replace(Trains, trains);
                Replace(Racks, racks);
                trains.Concat(racks).ToList().ForEach(Show);
            }
            IsConfigurationLoaded = true;
            Log.AtDebug("Display configuration loaded: " + trains.Count + " trains, " + racks.Count + " racks");
            ConfigurationLoaded?.Invoke();
        }

        /// <summary>
        /// Hands the train or rack the newest data of its Id, where there is some.
        /// </summary>
        private void Show(Record record)
        {
            Data found;
            if (!data.TryGetValue(record.Id, out found))
            {
                return;
            }
            var shown = record is Tag ? ((Tag)record).Data : record is SystemRecord ? ((SystemRecord)record).Data : null;
            shown.UpdateProperties(found);
        }

        private static void Replace(ObservableCollection<Record> collection, List<Record> records)
        {
            collection.Clear();
            records.ForEach(collection.Add);
        }

        private void ShareCollections()
        {
            BindingOperations.EnableCollectionSynchronization(Trains, locker);
            BindingOperations.EnableCollectionSynchronization(Racks, locker);
        }
    }
}
