using System;
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The side panes (properties, associations) that show the record the user works with. All
    /// its panes are active together; setting Current narrows each pane to that record and loads
    /// it again. A deleted current record, or a new database, leaves the panes empty.
    /// </summary>
    public class PaneLayoutViewModel : LayoutViewModel
    {
        private readonly IStore store;
        private Record current;

        public PaneLayoutViewModel(IStore store)
            : base(true)
        {
            this.store = store;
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
        /// Each pane shows the record with the current id only (nothing when there is none).
        /// </summary>
        private void Narrow(Record record)
        {
            var id = record == null ? (Guid?)null : record.Id;
            Layouts.Each(l => l.SetWhere(r => id.HasValue && r.Id == id.Value));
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
