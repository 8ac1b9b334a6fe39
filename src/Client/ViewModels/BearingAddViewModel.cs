/*
 * Offers a single addable "Bearing" row whose command creates a new Bearing in the store. LoadData
 * replaces Items with that one row, and invoking the row's command runs AddBearing, which adds the
 * bearing in a store transaction and reports on the UI thread.
 */
namespace Normevex.Client.ViewModels
{
    using Normevex.Core.Client;
    using Normevex.Core.Client.Helpers;
    using Normevex.Core.Domain;
    using Normevex.Core.Domain.CMS;
    using Normevex.Core.Interfaces;
    using Normevex.Core.Model;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class BearingAddViewModel : ViewModel
    {
        public const string BearingNameId = "Bearing";
        private IStore store;
        private IValidationEngine engine;

        public BearingAddViewModel(IStore store, IValidationEngine engine)
        {
            this.store = store;
            this.engine = engine;
            Active = true;
        }

        protected override void ClearData()
        {
        }

        /// <summary>
        /// Each load replaces Items with a new collection holding one row with a fresh Id, and
        /// Change("Items") announces the replaced reference.
        /// </summary>
        protected override void LoadData()
        {
            // The command is always executable; AddBearing ignores the record it receives.
            var add_command = new DelegateCommand<Record>(
                s => true,
                AddBearing);

            IList<Record> row_list = new List<Record>();
            var row = new HierarchicalRecordView
                      {
                          Id = Guid.NewGuid(),
                          SelectAddableMeasurement = add_command,
                          Name = StringTable.Get(BearingNameId)
                      };   

            row_list.Add(row);
            this.Items = new ObservableCollection<Record>(row_list);
            Change("Items");
        }

        private void AddBearing(Record rec)
        {
            // The bearing starts with empty channel and module Ids and the default name from the
            // string table.
            var new_bearing = new Bearing
            {
                Id = Guid.NewGuid(),
                FirstChannelId = Guid<IAsset>.Empty,
                SecondChannelId = Guid<IAsset>.Empty,
                ModuleId = Guid.Empty,
                Name = StringTable.Get(BearingNameId)
            };

            // Store, UseActiveRecord and Engine are set on the object inside the same transaction,
            // after the add; the "Added" notice is posted to the UI afterwards.
            store.BeginTransaction(s => {
                s.Add(new_bearing);
                new_bearing.Store = store;
                new_bearing.UseActiveRecord = true;
                new_bearing.Engine = engine;

            }).UIUpdate(() => {

                UI.Notifier.Notify = "Added";

            });
        }
    }
}
