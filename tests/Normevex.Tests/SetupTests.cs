using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Normevex.Client.ViewModels;
using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Xunit;
using Module = Normevex.Core.Domain.Module;
using Record = Normevex.Core.Model.Record;

namespace Normevex.Tests
{
    /// <summary>
    /// The Setup application's screens over the real Store, as SetupModule joins them.
    /// </summary>
    public class SetupTests
    {
        [Fact]
        public void BearingsScreenShowsTheStoredBearingsItsFilterPassesAndAnEditReachesTheStore()
        {
            var store = ReadStore();
            var sam = new Module { TypeId = ConfigurationRetrieve.SAM_TYPE_ID, SlotNumberUI = 2 };
            var shown = new Bearing { Name = "Drive end" };
            var hidden = new Bearing { Name = "Spare" };
            store.AddMany(new Record[] { sam, shown, hidden });
            var updated = new List<Record>();
            store.Updated += records => { lock (updated) updated.AddRange(records); };

            var screen = new BearingSetupModel("Bearings", store, null, b => b.Bearing.Name != "Spare");
            screen.Active = true;

            WaitFor(() => screen.Items.Count == 1);
            var row = (BearingRecordView)screen.Items.Single();
            Assert.Same(shown, row.Bearing);

            row.Bearing.Name = "Non-drive end";

            WaitFor(() => { lock (updated) return updated.Contains(shown); });
            Assert.Equal("Non-drive end", store.Single<Bearing>(shown.Id).Name);
            Assert.Equal(sam.Id, store.Single<Bearing>(shown.Id).ModuleId);
        }

        [Fact]
        public void BearingEditKeepsItsModuleWhenNoSamIsInSlotTwo()
        {
            var store = ReadStore();
            var previous = Guid.NewGuid();
            var bearing = new Bearing { Name = "Thrust", ModuleId = previous };
            store.AddMany(new Record[] { new Module { TypeId = ConfigurationRetrieve.SAM_TYPE_ID, SlotNumberUI = 3 }, bearing });
            var screen = new BearingSetupModel("Bearings", store, null, null);
            screen.Active = true;
            WaitFor(() => screen.Items.Count == 1);

            ((BearingRecordView)screen.Items.Single()).Bearing.FirstChannelId = Guid.NewGuid();

            WaitFor(() => store.Single<Bearing>(bearing.Id).FirstChannelId != Guid.Empty);
            Thread.Sleep(100);
            Assert.Equal(previous, store.Single<Bearing>(bearing.Id).ModuleId);
        }

        [Fact]
        public void AddBearingAddsAnUnlinkedBearingToTheStore()
        {
            var store = ReadStore();
            var add = new BearingAddViewModel(store, null);
            var row = (HierarchicalRecordView)add.Items.Single();

            row.SelectAddableMeasurement.Execute(row);

            WaitFor(() => store.All(new Bearing()).Any());
            var bearing = store.All(new Bearing()).Single();
            Assert.Equal(Guid.Empty, bearing.FirstChannelId);
            Assert.Equal(Guid.Empty, bearing.SecondChannelId);
            Assert.Equal(Guid.Empty, bearing.ModuleId);
            Assert.Equal(StringTable.Get(BearingAddViewModel.BearingNameId), bearing.Name);
        }

        [Fact]
        public void AddRelayBlocksAreLinkedToTheSelectedModule()
        {
            var store = ReadStore();
            var module = new Module { TypeId = ConfigurationRetrieve.SAM_TYPE_ID, SlotNumberUI = 2 };
            store.Add(module);
            var add = new RelayAddViewModel(store, r => true, () => module, new ValidationService(store, ValidationIn.ConfigStore));

            add.ForAnyXYPairDependentInputBlock.Execute(null);
            add.AllBlock.Execute(null);

            WaitFor(() => store.All(new InputBlock()).Any() && store.All(new OperatorBlock()).Any());
            var input = store.All(new InputBlock()).Single();
            Assert.Equal(module.Id, input.ModuleId);
            Assert.Equal(BlockInput.Source, input.InputType);
            Assert.Equal(Tag.TheRack, input.Source);
            Assert.Equal(InputOperator.ForAnyXY, input.Operation);
            Assert.True(input.Dependent);
            var and = store.All(new OperatorBlock()).Single();
            Assert.Equal(module.Id, and.ModuleId);
            Assert.Equal(BlockOperator.And, and.Operator);
        }

        [Fact]
        public void SimulatedPhaseTriggerAddTakesTheFirstFreeNumberUnderTheSam()
        {
            var store = ReadStore();
            new Store(null, null, Stores.FileStore, Path.GetTempPath(), new List<Record> { new Channel() });
            var sam = new Module { TypeId = ConfigurationRetrieve.SAM_TYPE_ID, SlotNumberUI = 2 };
            store.Add(sam);
            foreach (var number in new[] { 1, 2, 4 })
            {
                store.Add(new Channel { TemplateId = SimulatedPhaseTriggerAddViewModel.SimulatedPhaseTriggerTemplateId, Number = number, ModuleId = sam.Id });
            }
            var add = new SimulatedPhaseTriggerAddViewModel(store, null);
            var row = (HierarchicalRecordView)add.Items.Single();

            row.SelectAddableMeasurement.Execute(row);

            var added = store.All(new Channel()).Single(c => c.Number == 3);
            Assert.Equal(sam.Id, added.ParentId);
            Assert.Equal(Channel.SimulatedPhaseTriggerChannelType, added.TypeId);
            Assert.Equal(SimulatedPhaseTriggerAddViewModel.SimulatedPhaseTriggerTemplateId, added.TemplateId);
        }

        private static Store ReadStore()
        {
            return new Store(null, null, Stores.Read, Path.GetTempPath(), new List<Record> { new Module(), new Bearing(), new Channel(), new InputBlock(), new OperatorBlock() });
        }

        private static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "Timed out waiting for the screen.");
                Thread.Sleep(10);
            }
        }
    }
}
