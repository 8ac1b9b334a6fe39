using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Autofac;
using Normevex.Client;
using Normevex.Client.Modules;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Xunit;
using Module = Normevex.Core.Domain.Module;
using Record = Normevex.Core.Model.Record;

namespace Normevex.Tests
{
    public class SimulatorTests
    {
        [Fact]
        public void ChoosingAModuleTemplateForASlotClearsItsModuleAndMeasurementsAndSetsItsType()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new ClientModule());
            using (var container = builder.Build())
            {
                // The simulator application's virtual rack, on the store SimulatorModule gives it.
                var store = container.ResolveKeyed<IStore>(Stores.SimulatorMeasurement);
                var rack = NewRack();
                store.AddMany(rack.All);
                var virtualRack = new ModuleInfoSetupModel("VirtualRack", store) { Active = true };
                WaitFor(() => virtualRack.Items.Count == 2);

                var slot = virtualRack.Items.Cast<ModuleInformation>().Single(i => i.Number == 2);
                slot.TemplateId = ConfigurationRetrieve.UMM_MODULE_TEMPLATE_ID;

                Assert.Equal(ConfigurationRetrieve.UMM_TYPE_ID, slot.TypeId);
                Assert.True(slot.BNCSupported);
                Assert.Equal(new[] { rack.OtherModule.Id }, store.All(new Module()).Select(m => m.Id));
                Assert.Empty(store.All(new Measurement()));
                Assert.Empty(store.All(new Channel()));
                Assert.Empty(store.All(new Relationship()));
                Assert.Equal(new[] { rack.OtherSimulated.Id }, store.All(new SimulatorMeasurement()).Select(m => m.Id));
                Assert.Equal(3, store.All(new ModuleInformation()).Count());
            }
        }

        [Fact]
        public void ASavedSimulatorFileReadsBackWithTheSameRecords()
        {
            var store = new Store(null, null, "SimulatorFileTest", Path.GetTempPath(), new Record[]
            {
                new SimulatorMeasurement(), new ModuleInformation(), new Module(), new Channel(), new Measurement(), new Relationship()
            }.ToList());
            store.AddMany(NewRack().All);
            var saved = new MemoryStream();

            // As NormevexApplication saves and opens with FileType MetFileType.Simulator.
            new MetFile(MetFileType.Simulator).ToStream(saved, store.All(new Record()).ToList().ToStream(), true);
            var opened = new Store(null, null, "SimulatorFileTestOpened", Path.GetTempPath(), new Record[]
            {
                new SimulatorMeasurement(), new ModuleInformation(), new Module(), new Channel(), new Measurement(), new Relationship()
            }.ToList());
            saved.Position = 0;
            opened.Send(new MetFile(MetFileType.Simulator).Validate(saved));

            Assert.Equal(Describe(store), Describe(opened));
            saved.Position = 0;
            Assert.Throws<InvalidDataException>(() => new MetFile(MetFileType.SafeEx01).Validate(saved));
        }

        private static string[] Describe(IStore store)
        {
            return store.All(new Record())
                .Select(r => r.GetType().Name + " " + r.Id + " " + Convert.ToBase64String(RecordSerializer.ToBytes(new[] { r })))
                .OrderBy(s => s, StringComparer.Ordinal)
                .ToArray();
        }

        /// <summary>
        /// A rack of two slots: slot 2 holds a module with a channel and a measurement played by a
        /// simulator measurement of the same Id; slot 3 holds another module and measurement.
        /// </summary>
        private static Rack NewRack()
        {
            var rack = new Rack();
            var module = new Module { SlotNumber = 2 };
            var channel = new Channel();
            var measurement = new Measurement();
            rack.OtherModule = new Module { SlotNumber = 3 };
            rack.OtherSimulated = new SimulatorMeasurement();
            rack.All = new Record[]
            {
                new ModuleInformation { Number = 2, TypeId = ConfigurationRetrieve.EMPTY_TYPE_ID },
                new ModuleInformation { Number = 3, TypeId = ConfigurationRetrieve.TMM_TYPE_ID },
                new ModuleInformation { Number = 0 },
                module,
                channel,
                measurement,
                new Relationship { ParentId = module.Id, ChildId = channel.Id },
                new Relationship { ParentId = channel.Id, ChildId = measurement.Id },
                new SimulatorMeasurement { Id = measurement.Id },
                rack.OtherModule,
                rack.OtherSimulated
            };
            return rack;
        }

        private class Rack
        {
            public Record[] All;
            public Module OtherModule;
            public SimulatorMeasurement OtherSimulated;
        }

        private static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "Timed out waiting for the virtual rack.");
                Thread.Sleep(10);
            }
        }
    }
}
