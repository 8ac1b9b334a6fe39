using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Repository;
using Normevex.Core.Model.Templates;
using Normevex.Core.Wcf;

namespace Normevex.Core.Model
{
    /// <summary>
    /// Keeps the records of one named store in memory, retrieves them from the repository service
    /// and sends every change back to it. Only the record types it was made with are kept. A record
    /// is known by its type and Id, as the repository keeps a table for each type: records of two
    /// types may share an Id (a simulator measurement has the Id of the measurement it plays).
    /// </summary>
    public class Store : IStore, IDatabaseManagement
    {
        private readonly ChannelWrapper<IRepositoryService> channel;
        private readonly Dictionary<Tuple<Type, Guid>, Record> records = new Dictionary<Tuple<Type, Guid>, Record>();
        private readonly List<Type> supportedTypes;
        private readonly object locker = new object();
        private Task transactions = Task.FromResult(0);
        private int sending;
        private int changes;
        private int unsent;

        public Store(ChannelWrapper<IRepositoryService> channel, IRepositoryServiceEvents events, string name, string path, List<Record> supportedRecordTypes,
                     string fileName = "", bool readOnly = false, List<ITemplateStrategy> templateStrategies = null)
        {
            this.channel = channel;
            Name = name;
            Path = path;
            FileName = fileName;
            IsReadOnly = readOnly;
            TemplateStrategies = templateStrategies ?? new List<ITemplateStrategy>();
            supportedTypes = supportedRecordTypes.Select(r => r.GetType()).Distinct().ToList();
            Client.Helpers.All.AllStores[name] = this;
            if (channel != null)
            {
                // Subscriptions end with the channel, so each new channel subscribes and
                // retrieves again, off the wrapper's lock.
                channel.Connected += c => Task.Run(() => Retrieve());
            }
            var repositoryEvents = events as RepositoryServiceEvents;
            if (repositoryEvents != null)
            {
                repositoryEvents.StoreChanged += store =>
                {
                    // A change told while this store sends is its own. Another's is retrieved off
                    // the callback's thread, where a call on the channel would wait for itself.
                    if (store == Name && System.Threading.Volatile.Read(ref sending) == 0) Task.Run(() => Retrieve());
                };
            }
        }

        public event Action<IEnumerable<Record>> Added;

        public event Action<IEnumerable<Record>> Updated;

        public event Action<IEnumerable<Record>> Deleted;

        public event Action NewDatabase;

        public string Name { get; private set; }

        public string Path { get; private set; }

        public string FileName { get; private set; }

        /// <summary>
        /// A read-only store keeps changes in memory and sends none to the repository.
        /// </summary>
        public bool IsReadOnly { get; set; }

        public bool UseWorkQueueTransactions { get; set; }

        public bool MigrateConfig { get; set; }

        public bool GetDiagnosticInfo { get; set; }

        public List<ITemplateStrategy> TemplateStrategies { get; private set; }

        public IEnumerable<T> All<T>(T prototype) where T : Record
        {
            // A view is not stored: the store answers with the views built over its records.
            var view = prototype as Normevex.Core.Domain.RecordView;
            if (view != null)
            {
                return view.Build(this).OfType<T>().ToList();
            }
            var type = prototype.GetType();
            lock (locker)
            {
                return records.Values.Where(r => type.IsInstanceOfType(r)).Cast<T>().ToList();
            }
        }

        public T Single<T>(Guid id) where T : Record
        {
            Record record;
            lock (locker)
            {
                if (!records.TryGetValue(Key(typeof(T), id), out record))
                {
                    record = records.Values.FirstOrDefault(r => r.Id == id && r is T);
                }
            }
            return record as T;
        }

        public void Add(Record record)
        {
            AddMany(new[] { record });
        }

        public void AddMany(IEnumerable<Record> added)
        {
            Changing();
            var list = Keep(added);
            Changed(Added, list);
        }

        public void Update(Record record)
        {
            UpdateMany(new[] { record });
        }

        public void UpdateMany(IEnumerable<Record> updated)
        {
            Changing();
            var list = Keep(updated);
            Changed(Updated, list);
        }

        public void Delete(Record record)
        {
            DeleteMany(new[] { record });
        }

        public void DeleteMany(IEnumerable<Record> deleted)
        {
            Changing();
            var list = new List<Record>();
            lock (locker)
            {
                foreach (var record in deleted)
                {
                    // A record of the exact type goes; a prototype of a base type (a plain Record
                    // with the Id) takes the records of its subtypes that have the Id.
                    Record kept;
                    if (records.TryGetValue(Key(record.GetType(), record.Id), out kept))
                    {
                        records.Remove(Key(kept.GetType(), kept.Id));
                        list.Add(kept);
                        continue;
                    }
                    var type = record.GetType();
                    foreach (var match in records.Values.Where(r => r.Id == record.Id && type.IsInstanceOfType(r)).ToList())
                    {
                        records.Remove(Key(match.GetType(), match.Id));
                        list.Add(match);
                    }
                }
            }
            Changed(Deleted, list);
        }

        public void Send(Stream stream)
        {
            Changing();
            try
            {
                Replace(RecordSerializer.Read(stream));
                SendToRepository();
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref unsent);
            }
        }

        /// <summary>
        /// Replaces the records with those that the repository holds for this store. When the
        /// repository holds none, a store made with a file name starts from that .met file in its
        /// path, where there is one.
        /// </summary>
        public void Retrieve()
        {
            // A change made here while the repository answered is newer than the answer, and
            // was sent after it; one not yet sent when the repository was asked may be missing
            // from it: the answer is then dropped, and the store retrieves again once its
            // changes are in, so that it ends with the repository's records.
            var seen = System.Threading.Volatile.Read(ref changes);
            var pending = System.Threading.Volatile.Read(ref unsent);
            List<Record> retrieved = null;
            if (channel != null)
            {
                try
                {
                    channel.Get().Subscribe(Name);
                    retrieved = RecordSerializer.FromBytes(channel.Get().Retrieve(Name));
                }
                catch (Exception ex) when (ChannelWrapper<IRepositoryService>.IsConnectionFailure(ex))
                {
                    Log.AtError("Store " + Name + " not retrieved: " + ex.Message);
                }
            }
            if ((retrieved == null || retrieved.Count == 0) && !string.IsNullOrEmpty(FileName) && File.Exists(System.IO.Path.Combine(Path, FileName)))
            {
                retrieved = ReadFile(System.IO.Path.Combine(Path, FileName));
            }
            if (retrieved != null && seen == System.Threading.Volatile.Read(ref changes) && pending == 0)
            {
                Replace(retrieved);
            }
            else if (retrieved != null)
            {
                System.Threading.SpinWait.SpinUntil(() => System.Threading.Volatile.Read(ref unsent) == 0);
                Retrieve();
            }
        }

        private List<Record> ReadFile(string file)
        {
            try
            {
                using (var stream = File.OpenRead(file))
                {
                    return new MetFile(MetFileType.MetFile).Validate(stream, false).ToObjects<Record>();
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidDataException || ex is ProtoBuf.ProtoException)
            {
                Log.AtError("Store " + Name + " could not read " + file + ": " + ex.Message);
                return null;
            }
        }

        public Task BeginTransaction(Action<IStore> action)
        {
            lock (locker)
            {
                transactions = transactions.ContinueWith(t => action(this), TaskScheduler.Default);
                return transactions;
            }
        }

        private List<Record> Keep(IEnumerable<Record> kept)
        {
            var all = kept.ToList();
            var list = all.Where(r => supportedTypes.Any(t => t.IsInstanceOfType(r))).ToList();
            foreach (var type in all.Except(list).Select(r => r.GetType().Name).Distinct())
            {
                Log.AtWarning("Store " + Name + " keeps no " + type + " records");
            }
            lock (locker)
            {
                foreach (var record in list)
                {
                    record.Store = this;
                    record.UseActiveRecord = true;
                    records[Key(record.GetType(), record.Id)] = record;
                }
            }
            return list;
        }

        private static Tuple<Type, Guid> Key(Type type, Guid id)
        {
            return Tuple.Create(type, id);
        }

        private void Replace(IEnumerable<Record> replacement)
        {
            lock (locker)
            {
                records.Clear();
            }
            Keep(replacement);
            NewDatabase?.Invoke();
        }

        /// <summary>
        /// Counts a change that starts; Changed, or Send, counts it in once it is sent.
        /// </summary>
        private void Changing()
        {
            System.Threading.Interlocked.Increment(ref changes);
            System.Threading.Interlocked.Increment(ref unsent);
        }

        private void Changed(Action<IEnumerable<Record>> handler, List<Record> list)
        {
            try
            {
                if (list.Count == 0) return;
                handler?.Invoke(list);
                SendToRepository();
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref unsent);
            }
        }

        private void SendToRepository()
        {
            if (channel == null || IsReadOnly) return;
            List<Record> all;
            lock (locker)
            {
                all = records.Values.ToList();
            }
            System.Threading.Interlocked.Increment(ref sending);
            try
            {
                channel.Get().Send(Name, RecordSerializer.ToBytes(all));
            }
            catch (Exception ex) when (ChannelWrapper<IRepositoryService>.IsConnectionFailure(ex))
            {
                Log.AtError("Store " + Name + " not sent: " + ex.Message);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref sending);
            }
        }
    }
}
