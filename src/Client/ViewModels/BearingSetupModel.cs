/*
 * Keeps the bearing rows of a grid view model in step with the store. A change handler for Bearing
 * records writes a bearing back to the store when its name or either channel id changes. The write
 * binds the bearing to the SAM module at UI slot 2 and updates or adds it depending on whether the
 * store already holds its id. Records reported as added or updated go through one merge keyed by
 * id. Loading and clearing both re-query the shared delete command through the UI dispatcher.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Domain.CMS;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Normevex.Core.Wcf;

namespace Normevex.Client.ViewModels
{
    public class BearingSetupModel : ViewModel<BearingRecordView>
    {
        public ICommand DeleteButton { get; set; }

        public ViewModel Addable { get; set; }

        public BearingSetupModel(string name, IStore store, IValidationEngine engine, Func<BearingRecordView, bool> where)
            : base(name
            , new BearingRecordView()
            , store, false
            , engine
            , @where)
        {
            //register change handlers for properties that do not fire notificaitons. These handlers will update 
            //The record bound in the view
            this.RegisterChangeHandler(typeof(Bearing), UpdateBearingOnChange);
            // The grid's delete command is shared from DataGridDeleter rather than created here,
            // so its can-execute state is refreshed through UpdateDeleteCommand.
            DeleteButton = DataGridDeleter.DeleteButton;
        }

        /// <summary>
        /// Returns true whenever the changed property is Name, FirstChannelId or SecondChannelId,
        /// even if nothing is written; any other property returns false.
        /// </summary>
        private bool UpdateBearingOnChange(Record record, PropertyChangedEventArgs args)
        {
            bool status = false;
            var bearing = record as Bearing;
            // Looked up on every call, including for unwatched properties; when no such module
            // exists, ModuleId keeps its current value.
            var primarySam = store.All<Module>(new Module()).FirstOrDefault(m=>m.TypeId == ConfigurationRetrieve.SAM_TYPE_ID && m.SlotNumberUI ==2 );
            if ((args.PropertyName == PropertyExtension.PropertyName<Bearing>(b => b.Name))
                || (args.PropertyName == PropertyExtension.PropertyName<Bearing>(b => b.FirstChannelId))
                || (args.PropertyName == PropertyExtension.PropertyName<Bearing>(b => b.SecondChannelId))
                    )
            {
                status = true;
                // The store is written only for bearings that already appear as a row in Items.
                var brv = Items.FirstOrDefault(r => (r as BearingRecordView).Id == bearing.Id) as BearingRecordView;
                if (brv.IsNotNull())
                {
                    if (primarySam.IsNotNull())
                    {
                        bearing.ModuleId = primarySam.Id;
                    }
                    // The id lookup picks the operation: a bearing whose id is already in the
                    // store is updated, otherwise it is added.
                    var existing = store.All(new Bearing()).FirstOrDefault(b => b.Id == bearing.Id); //find existing record
                    if (existing.IsNotNull()) //update
                    {
                        store.BeginTransaction(s => s.Update(bearing));
                    }
                    else //add new record
                    {
                        store.BeginTransaction(s => s.Add(bearing));
                    }
                }
            }

            return status;
        }

        protected override void OnAdded(IEnumerable<Record> added)
        {
            // Added and updated records share one merge, so a record that arrives as added but is
            // already shown updates that row.
            this.PerformManualUpdateOrAdd(added);
        }

        protected override void OnUpdated(IEnumerable<Record> updates)
        {
            this.PerformManualUpdateOrAdd(updates);
        }

        private void PerformManualUpdateOrAdd(IEnumerable<Record> records)
        {
            IList<Record> toBeAdded = new List<Record>();
            foreach (var record in records)
            {
                var brv = record as BearingRecordView;
                if (brv.IsNotNull())
                {
                    // Rows are matched on Id alone.
                    var found_brv = Items.FirstOrDefault(r => r.Id == brv.Id) as BearingRecordView;
                    if (found_brv.IsNotNull())
                    {
                        found_brv.IsCustomBearing = brv.IsCustomBearing;
                        found_brv.TrainName = brv.TrainName;
                        found_brv.CaseName = brv.CaseName;
                        // Row fields are assigned directly, while the nested bearing is refreshed
                        // in place through UpdateProperties inside NotifyOnlyChange, so the row
                        // keeps the same Bearing reference.
                        this.NotifyOnlyChange(found_brv.Bearing, () => found_brv.Bearing.UpdateProperties(brv.Bearing));
                    }
                    else
                    {
                        toBeAdded.Append(brv);
                    }
                }
            }
            //only add those that don't already exist
            if (toBeAdded.Count() > 0)
            {
                base.OnAdded(toBeAdded);
            }
        }

        protected override void ClearData()
        {
            // The base clears first, so the command re-evaluates against the emptied rows.
            base.ClearData();
            this.UpdateDeleteCommand();
        }

        protected override void LoadData()
        {
            // The base loads first, so the command re-evaluates against the loaded rows.
            base.LoadData();
            this.UpdateDeleteCommand();
        }

        private void UpdateDeleteCommand()
        {
            // Raises Changed on the command at Normal dispatcher priority so bound buttons
            // re-query whether they can execute.
            UI.Update(() => (DeleteButton as DelegateCommand<string>).Changed(), "", System.Windows.Threading.DispatcherPriority.Normal);
        }
    }
}
