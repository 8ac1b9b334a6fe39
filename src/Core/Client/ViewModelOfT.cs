using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Shows the records of type T that a store keeps. Made Active, it loads the records of T
    /// from its store and keeps in Items those that its filter (and the application's, see
    /// SetWhere) passes; while active it follows the store's Added, Updated, Deleted and
    /// NewDatabase. A property change of a shown record (or of a record it holds) runs the
    /// handlers registered for that record's type; when none of them handles it, the record is
    /// written back to its store. The default record, when one is given, is the prototype of the
    /// records the user adds.
    /// </summary>
    public class ViewModel<T> : ViewModel where T : Record
    {
        #region Fields
        /// <summary>
        /// The store the records come from and edits go to.
        /// </summary>
        protected IStore store;

        /// <summary>
        /// The engine that checks the records the user edits, or null.
        /// </summary>
        protected IValidationEngine engine;

        private readonly object locker = new object();
        private readonly T defaultRecord;
        private readonly Func<T, bool> where;
        private readonly bool showBusyOnLoad;
        private readonly Dictionary<Type, List<Func<Record, PropertyChangedEventArgs, bool>>> changeHandlers = new Dictionary<Type, List<Func<Record, PropertyChangedEventArgs, bool>>>();
        private readonly Dictionary<Record, List<Record>> attached = new Dictionary<Record, List<Record>>(ReferenceComparer.Instance);
        private readonly Dictionary<Record, int> followed = new Dictionary<Record, int>(ReferenceComparer.Instance);
        private readonly HashSet<Record> notifyOnly = new HashSet<Record>(ReferenceComparer.Instance);
        private Func<Record, bool> extraWhere = r => true;
        private bool subscribed;
        private int generation;
        private bool useAsyncQuery = true;
        private Record selected;
        private Record emptyRecord;
        private int count;
        private int pageSize = 50;
        private int currentPage;
        #endregion

        #region Constructors
        /// <summary>
        /// A view model of the records of T in the store that pass the filter (all of them when the
        /// filter is null). With showBusyOnLoad the busy indicator shows while it loads; the
        /// validation engine, when given, checks the records the user edits.
        /// </summary>
        public ViewModel(string name, IStore store, bool showBusyOnLoad = false, IValidationEngine validationEngine = null, Func<T, bool> where = null)
            : this(name, null, store, showBusyOnLoad, validationEngine, where)
        {
        }

        /// <summary>
        /// As the other constructor, with the record that new records of this view model are made
        /// from.
        /// </summary>
        public ViewModel(string name, T record, IStore store, bool showBusyOnLoad, IValidationEngine validationEngine, Func<T, bool> where = null)
        {
            NameId = name;
            this.store = store;
            this.engine = validationEngine;
            this.defaultRecord = record;
            this.showBusyOnLoad = showBusyOnLoad;
            this.where = where ?? (r => true);
        }

        /// <summary>
        /// For a derived view model that sets its store itself.
        /// </summary>
        protected ViewModel()
            : this(null, null, null, false, null, null)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// The record the user selected among the Items, or null.
        /// </summary>
        public Record Selected
        {
            get { return selected; }
            set { Set(ref selected, value, () => Selected); }
        }

        /// <summary>
        /// The default record, or a new T when there is none: it names the type queried.
        /// </summary>
        public override Record Query
        {
            get { return Prototype(); }
        }

        /// <summary>
        /// The record new records are made from, or null.
        /// </summary>
        public T DefaultRecord
        {
            get { return defaultRecord; }
        }

        /// <summary>
        /// Whether the records are queried on a background task (the default) or at once, on the
        /// thread that makes the view model active.
        /// </summary>
        public bool UseAsyncQuery
        {
            get { return useAsyncQuery; }
            set { Set(ref useAsyncQuery, value, () => UseAsyncQuery); }
        }

        /// <summary>
        /// A placeholder row (such as "none") shown first among the Items when the filter passes
        /// it; null for none.
        /// </summary>
        public Record EmptyRecord
        {
            get { return emptyRecord; }
            set { Set(ref emptyRecord, value, () => EmptyRecord); }
        }

        /// <summary>
        /// The number of records there are, where more exist than are loaded (paged views).
        /// </summary>
        public int Count
        {
            get { return count; }
            set { Set(ref count, value, () => Count); }
        }

        /// <summary>
        /// The number of records a page shows.
        /// </summary>
        public int PageSize
        {
            get { return pageSize; }
            set { Set(ref pageSize, value, () => PageSize); }
        }

        /// <summary>
        /// The page shown, the first being 0.
        /// </summary>
        public int CurrentPage
        {
            get { return currentPage; }
            set { Set(ref currentPage, value, () => CurrentPage); }
        }
        #endregion

        #region Change handlers
        /// <summary>
        /// Runs the handler when a property of a shown record of the type (or of a record of that
        /// type held by a shown record) changes. A handler that returns true has handled the
        /// change: the handlers after it do not run and the record is not written back.
        /// </summary>
        public void RegisterChangeHandler(Type type, Func<Record, PropertyChangedEventArgs, bool> handler)
        {
            lock (locker)
            {
                List<Func<Record, PropertyChangedEventArgs, bool>> handlers;
                if (!changeHandlers.TryGetValue(type, out handlers))
                {
                    handlers = new List<Func<Record, PropertyChangedEventArgs, bool>>();
                    changeHandlers[type] = handlers;
                }
                handlers.Add(handler);
            }
        }

        /// <summary>
        /// Runs the action, which changes the record, without running the change handlers or
        /// writing the record back: the views still see the changes.
        /// </summary>
        public void NotifyOnlyChange(Record record, Action action)
        {
            bool added;
            lock (locker)
            {
                added = notifyOnly.Add(record);
            }
            try
            {
                action();
            }
            finally
            {
                if (added)
                {
                    lock (locker)
                    {
                        notifyOnly.Remove(record);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the property changes of the record and of the records it holds.
        /// </summary>
        protected virtual void AttachChangeNotification(Record record)
        {
            if (record == null) return;
            var parts = Parts(record);
            lock (locker)
            {
                if (attached.ContainsKey(record)) return;
                attached[record] = parts;
            }
            Follow(record);
            parts.Each(Follow);
        }

        /// <summary>
        /// Stops following the property changes of the record and of the records it held.
        /// </summary>
        protected void DetachChangeNotification(Record record)
        {
            if (record == null) return;
            List<Record> parts;
            lock (locker)
            {
                if (!attached.TryGetValue(record, out parts)) return;
                attached.Remove(record);
            }
            Unfollow(record);
            parts.Each(Unfollow);
        }

        /// <summary>
        /// Subscribes once to a record, however many shown records hold it (a type record is
        /// held by many), so that its handlers run once a change.
        /// </summary>
        private void Follow(Record record)
        {
            lock (locker)
            {
                int count;
                followed.TryGetValue(record, out count);
                followed[record] = count + 1;
                if (count > 0) return;
            }
            record.PropertyChanged += OnRecordPropertyChanged;
        }

        private void Unfollow(Record record)
        {
            lock (locker)
            {
                int count;
                if (!followed.TryGetValue(record, out count)) return;
                if (count > 1)
                {
                    followed[record] = count - 1;
                    return;
                }
                followed.Remove(record);
            }
            record.PropertyChanged -= OnRecordPropertyChanged;
        }

        /// <summary>
        /// Stops following the property changes of the records.
        /// </summary>
        protected void DetachChangeNotification(IEnumerable<Record> records)
        {
            if (records == null) return;
            records.Each(DetachChangeNotification);
        }

        /// <summary>
        /// Runs the change handlers of the changed record's type; unless one of them handled the
        /// change, writes the record back to its store: an update of a stored record, an add of a
        /// record the user made here (when adds are enabled).
        /// </summary>
        protected virtual void OnRecordChanged(Record record, PropertyChangedEventArgs args)
        {
            List<Func<Record, PropertyChangedEventArgs, bool>> handlers;
            lock (locker)
            {
                // Changed inside NotifyOnlyChange, itself or as a part of the record given there.
                if (notifyOnly.Contains(record)) return;
                if (notifyOnly.Any(r => { List<Record> parts; return attached.TryGetValue(r, out parts) && parts.Contains(record); })) return;
                handlers = changeHandlers.Where(h => h.Key.IsInstanceOfType(record)).SelectMany(h => h.Value).ToList();
            }
            foreach (var handler in handlers)
            {
                if (handler(record, args)) return;
            }
            WriteBack(record);
        }

        private void OnRecordPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            var record = sender as Record;
            if (record == null) return;
            try
            {
                OnRecordChanged(record, args);
            }
            catch (Exception ex)
            {
                ex.Log(NameId + ": change of " + args.PropertyName + " on " + record.GetType().Name + " failed:");
            }
        }

        private void WriteBack(Record record)
        {
            var target = record.Store ?? store;
            if (target == null) return;
            if (record.UseActiveRecord)
            {
                target.BeginTransaction(s => s.Update(record)).ContinueWith(t => Validate(record), TaskScheduler.Default);
            }
            else if (EnableAdds && IsShown(record))
            {
                record.UseActiveRecord = true;
                target.BeginTransaction(s => s.Add(record)).ContinueWith(t => Validate(record), TaskScheduler.Default);
            }
        }

        /// <summary>
        /// Checks the record with the validation engine, when there is one, and shows the result.
        /// </summary>
        private void Validate(Record record)
        {
            if (engine == null) return;
            try
            {
                engine.Validate(record);
                OnValidationChanges(new[] { record.Id });
            }
            catch (Exception ex)
            {
                ex.Log(NameId + ": " + record.GetType().Name + " not validated:");
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Called with the ids of the records whose validation results changed: shows the new
        /// results of those among the Items.
        /// </summary>
        protected virtual void OnValidationChanges(IEnumerable<Guid> errors)
        {
            OnValidationChanges(errors, Items);
        }

        /// <summary>
        /// Shows the new validation results of the records of the list whose ids are given: each
        /// is put back in its place, so that the views draw its row again.
        /// </summary>
        protected void OnValidationChanges(IEnumerable<Guid> errors, IEnumerable<Record> records)
        {
            var list = records as IList<Record>;
            if (errors == null || list == null || list.IsReadOnly) return;
            var ids = new HashSet<Guid>(errors);
            if (ids.Count == 0) return;
            UI.Update(() =>
            {
                for (var index = 0; index < list.Count; index++)
                {
                    var record = list[index];
                    if (record != null && ids.Contains(record.Id))
                    {
                        list[index] = record;
                    }
                }
            }, NameId);
        }
        #endregion

        #region Loading
        /// <summary>
        /// Narrows the records shown to those that pass the filter, on top of the view model's own
        /// filter; r => true shows them all again. Takes effect at the next load.
        /// </summary>
        public override void SetWhere(Func<Record, bool> where)
        {
            extraWhere = where ?? (r => true);
        }

        /// <summary>
        /// Adds a new record, a copy of the default record or a new T, after the shown ones for the
        /// user to fill in (the application calls it for its Add); it goes to the store at its
        /// first change. Of record views, the records the default holds are stored at once, with
        /// new ids. Nothing when adds are disabled.
        /// </summary>
        public override void AddHidden()
        {
            if (!EnableAdds) return;
            // A record view is never stored: copies of the records the default holds go to the
            // store with new ids (linked to each other still), and the store's change brings the
            // row that joins them.
            var view = Prototype() as Normevex.Core.Domain.RecordView;
            if (view != null)
            {
                var copies = Record.ReassignIds(Parts(view).Select(p => p.Clone<Record>()));
                store.BeginTransaction(s => s.AddMany(copies));
                return;
            }
            var record = defaultRecord != null ? defaultRecord.Clone<T>() : (T)Activator.CreateInstance(typeof(T));
            record.Id = Guid.NewGuid();
            record.Store = store;
            record.UseActiveRecord = false;
            UI.Update(() =>
            {
                AttachChangeNotification(record);
                Items.Add(record);
            }, NameId);
        }

        /// <summary>
        /// The records of T in the store that the filters pass, the empty record first.
        /// </summary>
        protected virtual List<Record> QueryData()
        {
            var list = new List<Record>();
            if (emptyRecord != null && Passes(emptyRecord))
            {
                list.Add(emptyRecord);
            }
            if (store != null)
            {
                list.AddRange(store.All(Prototype()).Where(Passes).Cast<Record>());
            }
            return list;
        }

        /// <summary>
        /// Called once the loaded records are in Items.
        /// </summary>
        protected virtual void OnItemsLoaded()
        {
        }

        /// <summary>
        /// Follows the store and loads the records that pass the filters into Items.
        /// </summary>
        protected override void LoadData()
        {
            Subscribe();
            var load = Interlocked.Increment(ref generation);
            if (!UseAsyncQuery)
            {
                SetItems(load, QueryData());
                return;
            }
            var busy = showBusyOnLoad ? UI.Busy() : null;
            Task.Factory.StartService(() => QueryData(), NameId)
                .UIUpdate(records => SetItems(load, records))
                .OnException(() => Log.AtError(NameId + ": records not loaded"))
                .ContinueWith(t => UI.NotBusy(busy));
        }

        /// <summary>
        /// Stops following the store and lets the records go.
        /// </summary>
        protected override void ClearData()
        {
            Unsubscribe();
            Interlocked.Increment(ref generation);
            UI.Update(() =>
            {
                DetachAll();
                selected = null;
                Items = new ObservableCollection<Record>();
                Notify("Selected");
            }, NameId);
        }

        /// <summary>
        /// Clears and loads the records again when active.
        /// </summary>
        protected override void Restart()
        {
            base.Restart();
        }

        /// <summary>
        /// Runs the action (which replaces records from a template) in a store transaction behind
        /// the busy indicator, then loads the records again so that the rows show the result.
        /// </summary>
        public void AddFromTemplate<TRecord>(TRecord record, Action action) where TRecord : Record
        {
            var target = record.Store ?? store;
            target.BeginTransaction(s => UI.Busy(action, true).Wait())
                .UIUpdate(Restart)
                .OnException(() => UI.Notifier?.NotifyUI("UpdateFailed".Translate()));
        }

        private void SetItems(int load, List<Record> records)
        {
            if (load != generation || !Active) return;
            UI.Update(() =>
            {
                DetachAll();
                records.Each(AttachChangeNotification);
                Items = new ObservableCollection<Record>(records);
                if (selected != null && !records.Contains(selected))
                {
                    Selected = null;
                }
            }, NameId);
            OnItemsLoaded();
        }

        private void DetachAll()
        {
            List<Record> records;
            lock (locker)
            {
                records = attached.Keys.ToList();
            }
            DetachChangeNotification(records);
        }
        #endregion

        #region Store events
        /// <summary>
        /// Shows the added records of T that the filters pass.
        /// </summary>
        protected virtual void OnAdded(IEnumerable<Record> added)
        {
            var records = added.Where(r => r is T && Passes(r)).ToList();
            if (records.Count == 0) return;
            UI.Update(() =>
            {
                foreach (var record in records)
                {
                    var shown = Find(record.Id);
                    if (shown != null)
                    {
                        Replace(shown, record);
                    }
                    else
                    {
                        AttachChangeNotification(record);
                        Items.Add(record);
                    }
                }
            }, NameId);
        }

        /// <summary>
        /// Shows the updated records of T in place of the ones shown, adds those the filters now
        /// pass and removes those they no longer pass.
        /// </summary>
        protected virtual void OnUpdated(IEnumerable<Record> updates)
        {
            var records = updates.Where(r => r is T).ToList();
            if (records.Count == 0) return;
            UI.Update(() =>
            {
                foreach (var record in records)
                {
                    var shown = Find(record.Id);
                    var passes = Passes(record);
                    if (shown == null)
                    {
                        if (passes)
                        {
                            AttachChangeNotification(record);
                            Items.Add(record);
                        }
                    }
                    else if (!passes)
                    {
                        Remove(shown);
                    }
                    else if (!ReferenceEquals(shown, record))
                    {
                        Replace(shown, record);
                    }
                }
            }, NameId);
        }

        /// <summary>
        /// Removes the deleted records from the Items.
        /// </summary>
        protected virtual void OnDeleted(IEnumerable<Record> deletes)
        {
            var ids = new HashSet<Guid>(deletes.Select(r => r.Id));
            if (ids.Count == 0) return;
            UI.Update(() =>
            {
                foreach (var shown in Items.Where(r => ids.Contains(r.Id) && r != emptyRecord).ToList())
                {
                    Remove(shown);
                }
            }, NameId);
        }

        /// <summary>
        /// Loads the records again from the new database.
        /// </summary>
        protected virtual void OnNewDatabase()
        {
            Restart();
        }

        private void Subscribe()
        {
            lock (locker)
            {
                if (subscribed || store == null) return;
                subscribed = true;
            }
            store.Added += StoreAdded;
            store.Updated += StoreUpdated;
            store.Deleted += StoreDeleted;
            store.NewDatabase += OnNewDatabase;
        }

        #region Record views
        // A view model of record views (T a RecordView) is told of the store's changes as the
        // views that hold the changed records, built again over the store.

        private void StoreAdded(IEnumerable<Record> added)
        {
            var views = ViewsHolding(added);
            OnAdded(views ?? added);
        }

        private void StoreUpdated(IEnumerable<Record> updated)
        {
            var views = ViewsHolding(updated);
            OnUpdated(views ?? updated);
        }

        private void StoreDeleted(IEnumerable<Record> deleted)
        {
            OnDeleted(deleted);
            var views = ViewsHolding(deleted);
            if (views != null && views.Count > 0)
            {
                OnUpdated(views);
            }
        }

        /// <summary>
        /// Null when T is not a record view; else the views of the store that are, or hold, one of
        /// the records, or whose row shown now held one.
        /// </summary>
        private List<Record> ViewsHolding(IEnumerable<Record> records)
        {
            var view = Prototype() as Normevex.Core.Domain.RecordView;
            if (view == null) return null;
            var ids = new HashSet<Guid>(records.Select(r => r.Id));
            var shownIds = new HashSet<Guid>();
            lock (locker)
            {
                foreach (var shown in attached)
                {
                    if (ids.Contains(shown.Key.Id) || shown.Value.Any(p => ids.Contains(p.Id)))
                    {
                        shownIds.Add(shown.Key.Id);
                    }
                }
            }
            return view.Build(store)
                .Where(v => ids.Contains(v.Id) || shownIds.Contains(v.Id) || Parts(v).Any(p => ids.Contains(p.Id)))
                .Cast<Record>()
                .ToList();
        }
        #endregion

        private void Unsubscribe()
        {
            lock (locker)
            {
                if (!subscribed) return;
                subscribed = false;
            }
            store.Added -= StoreAdded;
            store.Updated -= StoreUpdated;
            store.Deleted -= StoreDeleted;
            store.NewDatabase -= OnNewDatabase;
        }

        private Record Find(Guid id)
        {
            return Items.FirstOrDefault(r => r.Id == id);
        }

        private void Replace(Record shown, Record record)
        {
            if (ReferenceEquals(shown, record)) return;
            var index = Items.IndexOf(shown);
            DetachChangeNotification(shown);
            AttachChangeNotification(record);
            Items[index] = record;
            if (ReferenceEquals(selected, shown))
            {
                Selected = record;
            }
        }

        private void Remove(Record shown)
        {
            DetachChangeNotification(shown);
            Items.Remove(shown);
            if (ReferenceEquals(selected, shown))
            {
                Selected = null;
            }
        }
        #endregion

        #region Helpers
        private bool Passes(Record record)
        {
            var typed = record as T;
            return typed != null && where(typed) && extraWhere(record);
        }

        private bool IsShown(Record record)
        {
            return Items.Contains(record);
        }

        private T Prototype()
        {
            return defaultRecord ?? (T)Activator.CreateInstance(typeof(T));
        }

        /// <summary>
        /// The records that the record holds in its properties (as a record view holds the
        /// channel and transducer it shows).
        /// </summary>
        private static List<Record> Parts(Record record)
        {
            var parts = new List<Record>();
            foreach (var property in RecordColumns.Parts(record.GetType()))
            {
                try
                {
                    var part = property.GetValue(record) as Record;
                    if (part != null && !ReferenceEquals(part, record) && !parts.Contains(part))
                    {
                        parts.Add(part);
                    }
                }
                catch (Exception ex)
                {
                    ex.Log("Record part " + property.Name + " not read:");
                }
            }
            return parts;
        }

        /// <summary>
        /// Compares records by reference, so that records that override Equals are still told
        /// apart by instance.
        /// </summary>
        private class ReferenceComparer : IEqualityComparer<Record>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public bool Equals(Record x, Record y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(Record obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }
        #endregion
    }
}
