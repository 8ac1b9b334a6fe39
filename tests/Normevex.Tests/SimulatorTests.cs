using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autofac;
using Normevex.Client;
using Normevex.Client.Modules;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Normevex.Core.Repository;
using Xunit;
using Module = Normevex.Core.Domain.Module;
using Record = Normevex.Core.Model.Record;

namespace Normevex.Tests
{
    public class SimulatorTests
    {
        /// <summary>
        /// The image update (Simulator window) copies the four files from the machine's common
        /// application data folder, where the server keeps them; together they hold the records of
        /// the simulator's store as a client retrieves it. The stand-in runs for this test only,
        /// so that the other tests' stores keep to themselves, and the files are left as they were.
        /// </summary>
        [Fact]
        public void TheStandInKeepsTheSimulatorsStoreInTheFilesThatTheImageUpdateCopies()
        {
            // Record whether the folder existed and each file's bytes, with null for a missing
            // file, so that the finally block can restore exactly this state.
            var folderBefore = Directory.Exists(RepositoryService.CommonApplicationDataPath);
            var filesBefore = SimulatorFiles.ToDictionary(f => f, f => File.Exists(SimulatorFile(f)) ? File.ReadAllBytes(SimulatorFile(f)) : null);
            try
            {
                // One container edits and another retrieves, so the records must travel through
                // the server and not only through the editing client's local store. The server
                // stops when the outer using ends.
                using (new StandInServer())
                using (var editing = StandInServer.ClientContainer())
                using (var retrieving = StandInServer.ClientContainer())
                {
                    // Adds all eleven records of the rack.
                    editing.ResolveKeyed<IStore>(Stores.SimulatorMeasurement).AddMany(NewRack().All);
                    var store = (Store)retrieving.ResolveKeyed<IStore>(Stores.SimulatorMeasurement);

                    // Polls because the server writes the files some time after the edit. Eleven
                    // is the full rack: three ModuleInformation records, module, channel,
                    // measurement, two relationships and two SimulatorMeasurement records.
                    // Together the three files must hold exactly those records.
                    Assert.True(Wait.For(() =>
                    {
                        store.Retrieve();
                        return store.All(new Record()).Count() == 11 && Describe(store).SequenceEqual(Describe(
                            FileRecords(Normevex.Client.Windows.Simulator.FullRackModuleInfo)
                                .Concat(FileRecords(Normevex.Client.Windows.Simulator.Measurements))
                                .Concat(FileRecords(Normevex.Client.Windows.Simulator.RackConfiguration))));
                    }), "the files do not hold the store");
                    // RackModuleInfo holds only the slot entries: the two ModuleInformation
                    // records with Number 2 and 3, not the one with Number 0.
                    Assert.Equal(Describe(store.All(new ModuleInformation()).Where(i => i.Number > 0)),
                        Describe(FileRecords(Normevex.Client.Windows.Simulator.RackModuleInfo)));
                    // The Measurements file holds the two SimulatorMeasurement records and nothing
                    // else.
                    Assert.Equal(Describe(store.All(new SimulatorMeasurement())),
                        Describe(FileRecords(Normevex.Client.Windows.Simulator.Measurements)));
                }
            }
            finally
            {
                // Writes back each file that existed and deletes each one that the test created,
                // so later runs and other tests find the same files.
                foreach (var file in filesBefore)
                {
                    if (file.Value != null)
                    {
                        File.WriteAllBytes(SimulatorFile(file.Key), file.Value);
                    }
                    else
                    {
                        File.Delete(SimulatorFile(file.Key));
                    }
                }
                // The folder is removed only if the test created it and nothing else was left in
                // it.
                if (!folderBefore && Directory.Exists(RepositoryService.CommonApplicationDataPath) && !Directory.EnumerateFileSystemEntries(RepositoryService.CommonApplicationDataPath).Any())
                {
                    Directory.Delete(RepositoryService.CommonApplicationDataPath);
                }
            }
        }

        /// <summary>
        /// The four file names that the image update copies. The first test saves and restores each
        /// of them.
        /// </summary>
        private static readonly string[] SimulatorFiles =
        {
            Normevex.Client.Windows.Simulator.FullRackModuleInfo,
            Normevex.Client.Windows.Simulator.Measurements,
            Normevex.Client.Windows.Simulator.RackConfiguration,
            Normevex.Client.Windows.Simulator.RackModuleInfo
        };


        private static string SimulatorFile(string name)
        {
            // Every simulator file lives directly in the server's common application data folder.
            return Path.Combine(RepositoryService.CommonApplicationDataPath, name);
        }

        /// <summary>
        /// The records of the simulator file; none while it is missing or being written.
        /// </summary>
        private static List<Record> FileRecords(string name)
        {
            try
            {
                // FileNotFoundException and DirectoryNotFoundException both derive from
                // IOException, so a missing file or folder yields an empty list just as a file
                // locked by a writer does. The polling loop then simply tries again.
                return RecordSerializer.FromBytes(File.ReadAllBytes(SimulatorFile(name)));
            }
            catch (IOException)
            {
                return new List<Record>();
            }
        }

        /// <summary>
        /// Slot 2 starts with TypeId EMPTY_TYPE_ID and owns the module chain. Slot 3 holds the
        /// other module and simulated measurement, which must survive the change.
        /// </summary>
        [Fact]
        public void ChoosingAModuleTemplateForASlotClearsItsModuleAndMeasurementsAndSetsItsType()
        {
            var builder = new ContainerBuilder();
            // The real client registrations supply the SimulatorMeasurement store.
            builder.RegisterModule(new ClientModule());
            using (var container = builder.Build())
            {
                // The simulator application's virtual rack, on the store SimulatorModule gives it.
                var store = container.ResolveKeyed<IStore>(Stores.SimulatorMeasurement);
                var rack = NewRack();
                store.AddMany(rack.All);
                var virtualRack = new ModuleInfoSetupModel("VirtualRack", store) { Active = true };
                // Waits until the model lists two of the three ModuleInformation records; the test
                // then picks slot 2 by its Number.
                Wait.Until(() => virtualRack.Items.Count == 2);

                var slot = virtualRack.Items.Cast<ModuleInformation>().Single(i => i.Number == 2);
                // Setting the template is the only action the test takes; every assertion below
                // follows from this one assignment.
                slot.TemplateId = ConfigurationRetrieve.UMM_MODULE_TEMPLATE_ID;

                Assert.Equal(ConfigurationRetrieve.UMM_TYPE_ID, slot.TypeId);
                Assert.True(slot.BNCSupported);
                // Only slot 3's module remains. Slot 2's module, channel, measurement and both
                // relationships are gone, and so is the SimulatorMeasurement that shares the
                // measurement's Id. All three ModuleInformation records stay.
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
            // A store with no repository, kept in the temp folder, that supports the six record
            // types of the rack.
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
            // Rewinds the stream so that Validate reads the file from its start. Validate's result
            // is the record stream that Send loads into the second store.
            saved.Position = 0;
            opened.Send(new MetFile(MetFileType.Simulator).Validate(saved));

            Assert.Equal(Describe(store), Describe(opened));
            saved.Position = 0;
            // The same bytes opened as SafeEx01 must be rejected, which shows that the file type
            // is checked and not only the record data.
            Assert.Throws<InvalidDataException>(() => new MetFile(MetFileType.SafeEx01).Validate(saved));
        }

        private static string[] Describe(IStore store)
        {
            // A new Record() used as the query selects records of every type.
            return Describe(store.All(new Record()));
        }

        private static string[] Describe(IEnumerable<Record> records)
        {
            // Each record becomes its type name, its Id and the Base64 of its own serialised
            // bytes, for example "Channel <id> <base64>". Any field that differs therefore changes
            // the string. The ordinal sort makes two stores equal whenever they hold the same
            // records in any order.
            return records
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
            // Eleven records, the count that the first test waits for. The SimulatorMeasurement
            // reuses measurement.Id, so it is tied to slot 2's chain. The relationships link
            // module to channel and channel to measurement.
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

        /// <summary>
        /// The tests keep OtherModule and OtherSimulated to check by Id which slot-3 records
        /// survive.
        /// </summary>
        private class Rack
        {
            public Record[] All;
            public Module OtherModule;
            public SimulatorMeasurement OtherSimulated;
        }

    }
}
