/*
 * Offers one addable row, labelled with the translated simulated phase trigger name, whose command
 * creates a simulated phase trigger channel. Each created channel is attached to the first SAM
 * module in the store and tagged with a fixed template id. It is numbered with the first gap in
 * the existing numbers of channels that share that template.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.Client.ViewModels;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Client.ViewModels
{
    /// <summary>
    ///  Adds the simulated phase trigger.
    /// </summary>
    public class SimulatedPhaseTriggerAddViewModel : ViewModel
    {
        public const string SimulatedPhaseTriggerNameId = "SimulatedPhaseTrigger";
        /// <summary>
        /// Marks channels created here; only channels with this template id count when picking the
        /// next number.
        /// </summary>
        public static Guid SimulatedPhaseTriggerTemplateId = new Guid("0d20f37f-bbda-4e69-9821-3b7523f41ee1");

        IStore store = null;
        IValidationEngine engine = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulatedPhaseTriggerAddViewModel"/> class.
        /// </summary>
        /// <param name="store">The store.</param>
        /// <param name="engine">The engine.</param>
        public SimulatedPhaseTriggerAddViewModel(IStore store, IValidationEngine engine)
        {
            this.store = store;
            this.engine = engine;
            Active = true;
        }

        /// <summary>
        /// Clears the data.
        /// </summary>
        protected override void ClearData()
        {
        }
        
        /// <summary>
        /// Loads the data.
        /// </summary>
        protected override void LoadData()
        {
            ICommand createSimulatedPhaseTriggerCommand = new DelegateCommand<Record>(s => true, AddSimulatedPhaseTrigger);

            var rows = new List<Record>();
            var newRowItem = new HierarchicalRecordView
            {
                Id = Guid.NewGuid(),
                SelectAddableMeasurement = createSimulatedPhaseTriggerCommand,
                Name = StringTable.Get(SimulatedPhaseTriggerNameId)
            };
            rows.Add(newRowItem);

            // A new collection replaces Items on every load, and the change notification makes
            // bound views pick it up.
            Items = new ObservableCollection<Record>(rows);
            Change("Items");
        }
        
       /// <summary>
        /// Adds the simulated phase trigger.
        /// </summary>
        /// <param name="rec">The rec.</param>
        private void AddSimulatedPhaseTrigger(Record rec)
        {
            var fileStore = Helpers.All.AllStores[Stores.FileStore];
            var samModule = store.All<Module>(new Module()).FirstOrDefault(m=>m.TypeId == ConfigurationRetrieve.SAM_TYPE_ID);
            var phaseChannels = store.All<Channel>(new Channel()).Where(ch => ch.TemplateId == SimulatedPhaseTriggerTemplateId)?.OrderBy(ch => ch.Number)?.Select(ch => ch.Number);

            // Walks the sorted numbers upward from 1 and stops at the first mismatch: 1,2,4 gives
            // 3; 2,3 gives 1; no channels gives 1.
            int channelNo = 1;
            if(phaseChannels.IsNotNull())
            {
                foreach (var number in phaseChannels)
                {
                    if (channelNo != number)
                        break;
                    channelNo++;
                }
            }
            // With no SAM module in the store, no channel is added.
            if (samModule.IsNotNull())
            {
                var channel = new Channel
                {
                    Id = Guid.NewGuid(),
                    TypeId = Channel.SimulatedPhaseTriggerChannelType,
                    TemplateId = SimulatedPhaseTriggerTemplateId,
                    ParentId = samModule.Id,
                    Number = channelNo
                };
                // The new channel goes into the store through AddFrom, with the file store from
                // Helpers.All as the second argument.
                store.AddFrom(channel, fileStore);
            }           
        }
    }
}
