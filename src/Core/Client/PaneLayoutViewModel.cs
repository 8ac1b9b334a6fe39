using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The side panes (properties, associations) that show the record the user works with. All
    /// its panes are active together; setting Current narrows each pane to that record, gives it
    /// to each pane of its type as its one item, and loads the panes again. The record the user
    /// chooses in the application (UI.ApplicationViewChanged) becomes Current, and a screen chosen
    /// leaves it empty, as do a deleted current record and a new database.
    /// </summary>
    public class PaneLayoutViewModel : LayoutViewModel
    {
        private readonly IStore store;
        private Record current;

        public PaneLayoutViewModel(IStore store)
            : base(true)
        {
            this.store = store;
            // Made before its panes, so that it gives them the record before they answer the
            // same change themselves.
            UI.ApplicationViewChanged += OnApplicationViewChanged;
        }

        /// <summary>
        /// The store of the records the panes show.
        /// </summary>
        public IStore Store
        {
            get { return store; }
        }

        /// <summary>
        /// The record the panes show, or null for none.
        /// </summary>
        public Record Current
        {
            get { return current; }
            set
            {
                Set(ref current, value, () => Current);
                Show(value);
            }
        }

        protected override void LoadData()
        {
            if (store != null)
            {
                store.Deleted += OnDeleted;
                store.NewDatabase += OnNewDatabase;
            }
            Narrow(current);
            base.LoadData();
        }

        protected override void ClearData()
        {
            if (store != null)
            {
                store.Deleted -= OnDeleted;
                store.NewDatabase -= OnNewDatabase;
            }
            base.ClearData();
        }

        private void Show(Record record)
        {
            Narrow(record);
            if (!Active) return;
            foreach (var pane in Layouts.Where(l => l.Active))
            {
                pane.Active = false;
                pane.Active = true;
            }
        }

        /// <summary>
        /// Each pane shows the record with the current id only (nothing when there is none); a
        /// pane of the record's type has it as its item.
        /// </summary>
        private void Narrow(Record record)
        {
            var id = record == null ? (Guid?)null : record.Id;
            Layouts.Each(l => l.SetWhere(r => id.HasValue && r.Id == id.Value));
            foreach (var pane in Layouts.Where(l => l.Query != null))
            {
                var items = new ObservableCollection<Record>();
                if (record != null && pane.Query.GetType().IsInstanceOfType(record))
                {
                    items.Add(record);
                }
                UI.Update(() => pane.Items = items, NameId);
            }
        }

        private void OnApplicationViewChanged(object selected)
        {
            Current = selected as Record;
        }

        private void OnDeleted(IEnumerable<Record> deleted)
        {
            var shown = current;
            if (shown != null && deleted.Any(r => r.Id == shown.Id))
            {
                Current = null;
            }
        }

        private void OnNewDatabase()
        {
            Current = null;
        }
    }
}
