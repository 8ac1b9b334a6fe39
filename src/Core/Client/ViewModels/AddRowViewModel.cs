/*
 * Gives a menu one row whose command asks a subclass for a new record and adds it to the store in
 * a transaction. After the add, the record is validated and a UI notice is set. The store, engine
 * and row name come in through the constructor, and MakeRecord is called once per choice.
 */
using System;
using System.Collections.ObjectModel;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// An add menu of one row: choosing it adds a new record, which the maker gives, to the store.
    /// </summary>
    public abstract class AddRowViewModel : ViewModel
    {
        private readonly IStore store;
        private readonly IValidationEngine engine;
        private readonly string rowNameId;

        protected AddRowViewModel(IStore store, IValidationEngine engine, string rowNameId)
        {
            this.store = store;
            this.engine = engine;
            this.rowNameId = rowNameId;
            // The model marks itself active on construction, so callers need no separate
            // activation step.
            Active = true;
        }

        /// <summary>
        /// The record the row adds.
        /// </summary>
        protected abstract Record MakeRecord();

        protected override void LoadData()
        {
            // Each load replaces the whole list with a single row under a fresh Id, and Change
            // tells bindings to read Items again.
            Items = new ObservableCollection<Record>
            {
                new HierarchicalRecordView
                {
                    Id = Guid.NewGuid(),
                    Name = StringTable.Get(rowNameId),
                    SelectAddableMeasurement = new DelegateCommand<Record>(CanAdd, Add)
                }
            };
            Change("Items");
        }

        protected override void ClearData()
        {
        }

        private bool CanAdd(Record row)
        {
            return store != null;
        }

        private void Add(Record row)
        {
            var record = MakeRecord();
            // Inside the transaction, the record is added first and only then given the engine,
            // and it is validated only when an engine exists; the notice is passed to UIUpdate on
            // the transaction's result.
            store.BeginTransaction(s =>
            {
                s.Add(record);
                record.Engine = engine;
                if (engine != null)
                {
                    engine.Validate(record);
                }
            }).UIUpdate(Added);
        }

        private void Added()
        {
            // Without a notifier the add happens silently.
            if (UI.Notifier != null)
            {
                UI.Notifier.Notify = "Added";
            }
        }
    }
}
