/*
 * Runs the maintenance screens and services. The firmware screen and FirmwareUpdater are tested
 * against a firmware folder, a slot's configuration write and the data screen against the
 * StandInServer's rack, and ApplyLicenseService against a rack store of three modules. For the
 * licence tests, ProgramSelector makes the program's device selector with a Direct device whose
 * requests go to a RackDevice, which logs each request with its deserialized records. The tests
 * then compare those requests, the rack store and the security manager. Apply runs a licence file
 * either through the whole service or, under Mono, through the service's private steps by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using Autofac;
using Normevex.Client;
using Normevex.Client.Client;
using Normevex.Client.Modules;
using Normevex.Client.ViewModels;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Normevex.Core.TimeZone;
using Normevex.Core.Wcf;
using Xunit;
using Module = Normevex.Core.Domain.Module;
using Record = Normevex.Core.Model.Record;

namespace Normevex.Tests
{
    /// <summary>
    /// Tests of firmware upgrade, configuration writes, licence files and the data screens.
    /// </summary>
    public class MaintenanceTests : IClassFixture<StandInServer>
    {
        [Fact]
        public void AnImageInTheFirmwareFolderIsOfferedForAModuleOfTheRackAndTheUpgradeReachesIt()
        {
            using (var container = StandInServer.ClientContainer())
            {
                ConfigModule.StartServices(container);
                var selector = container.Resolve<IDeviceSelector>();
                // The firmware screen as MaintenanceModule makes it, downgrades prohibited.
                var screen = new FirmwareUpgradeViewModel(container.ResolveKeyed<IStore>(Stores.LicenseStore), selector,
                    new FirmwareUpdater(selector, new AvailableRevision(), true), container.Resolve<ITimeZoneService>());
                screen.Active = true;
                // The StandInServer's rack reports three modules.
                Assert.True(Wait.For(() => selector.IsConnected && screen.Items.Count == 3));
                var module = screen.Items.Cast<ModuleInformation>().Single(m => m.Number == 2);
                // One major revision above the module's, so that it counts as an upgrade: major 3,
                // for example, gives 4.0.0.
                var revision = new Version(module.FirmwareMajorRevision + 1, 0, 0);
                var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AvailableRevision.FirmwareFolder);
                // Remembers whether this test created the folder, so the cleanup removes only what
                // it made.
                var made = !Directory.Exists(folder);
                // Named as part number, underscore, revision and extension, the same form as the
                // images in the downgrade test.
                var image = Path.Combine(folder, module.FirmwarePartNumber + "_" + revision + AvailableRevision.ImageExtension);
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(image, new byte[] { 7, 8, 9 });
                try
                {
                    screen.Selected = module;
                    // The screen offers the part number together with the new revision for the
                    // selected module.
                    Assert.Equal(module.FirmwarePartNumber + " " + revision, screen.Offered);

                    screen.Upgrade.Execute(null);

                    var device = container.Resolve<ChannelWrapper<IDeviceService>>();
                    // The device service's data must come to hold an image with the module's part
                    // number, the revision and exactly these three bytes.
                    Assert.True(Wait.For(() => RecordSerializer.FromBytes(device.Get().GetData()).OfType<FirmwareImage>()
                        .Any(f => f.PartNumber == module.FirmwarePartNumber && f.Revision == revision.ToString() && f.Image.SequenceEqual(new byte[] { 7, 8, 9 }))));
                    // The result text ends with the translated success message; on failure, that
                    // text becomes the assertion's message.
                    Assert.True(Wait.For(() => screen.Result != null && screen.Result.EndsWith("FirmwareUpgradeSuccess".Translate())), screen.Result);
                }
                finally
                {
                    File.Delete(image);
                    if (made)
                    {
                        // The image is deleted first, since Directory.Delete without recursion
                        // removes only an empty folder.
                        Directory.Delete(folder);
                    }
                }
            }
        }

        [Fact]
        public void AWriteToOneSlotLeavesTheRestOfTheConfiguration()
        {
            using (var container = StandInServer.ClientContainer())
            {
                ConfigModule.StartServices(container);
                var selector = container.Resolve<IDeviceSelector>();
                // The Csv store holds the modules the rack reports; the Diagnostics store holds
                // its configuration.
                var modules = container.ResolveKeyed<IStore>(Stores.Csv);
                var configuration = container.ResolveKeyed<IStore>(Stores.Diagnostics);
                // Waits for three modules and two tags, the baseline the checks below compare
                // with.
                Assert.True(Wait.For(() => selector.IsConnected && modules.All(new ModuleInformation()).Count() == 3 && configuration.All(new Tag()).Count() == 2));
                var before = modules.All(new ModuleInformation()).ToDictionary(m => m.Number);
                // Slot 2's module as the rack reports it, changed, and a configuration record of the slot.
                var information = before[2].Clone<ModuleInformation>();
                information.BNCSupported = true;
                // A new Module for slot 2, whose Id is looked for after the write.
                var module = new Module { SlotNumber = 2, TypeId = ConfigurationRetrieve.UMM_TYPE_ID };

                // The write goes to slot 2 only and is waited on before anything is checked.
                selector.ActiveDevice.SetStream(Resource.Config, new List<Record> { module, information }.ToStream(), 2).Wait();

                // Both the new Module and slot 2's changed BNCSupported must arrive.
                Assert.True(Wait.For(() => configuration.All(new Module()).Any(m => m.Id == module.Id)
                                                        && modules.All(new ModuleInformation()).Single(m => m.Number == 2).BNCSupported));
                // The tags and the single system record survive the slot write.
                Assert.Equal(2, configuration.All(new Tag()).Count());
                Assert.Single(configuration.All(new SystemRecord()));
                var after = modules.All(new ModuleInformation()).ToDictionary(m => m.Number);
                // All three slots remain, with slot 2 keeping its serial number and slot 3
                // untouched.
                Assert.Equal(new[] { 1, 2, 3 }, after.Keys.OrderBy(k => k));
                Assert.Equal(before[2].SerialNumber, after[2].SerialNumber);
                Assert.False(after[3].BNCSupported);
                Assert.Equal(before[3].SerialNumber, after[3].SerialNumber);
            }
        }

        [Fact]
        public void ALicenceFileReachesTheMatchingModulesOfTheRackBySlot()
        {
            var rack = NewRack();
            var device = new RackDevice();
            var passwords = ProgramSelector(device);
            var service = new ApplyLicenseService(rack);
            var file = new List<Record>
            {
                new ModuleInformation { Number = 2, SerialNumber = "S2", TypeId = ModuleType, CmsLicense = true, CmsHDLicense = true },
                new ModuleInformation { Number = 4, SerialNumber = "S4", TypeId = ModuleType, RemoteConfigLicense = true },
                new PasswordRecord { PasswordTypeEnum = PasswordType.Configuration, Password = "secret" }
            };

            // Licences for slots 2 and 4 plus a password; slot 3 is not in the file.
            Assert.True(Apply(service, file));

            // One Config request per licensed slot, each carrying that slot's module with the
            // licence fields of the file and its other fields as the rack reported them.
            var sent = device.Requests.Where(r => r.Item1 == Resource.Config).ToDictionary(r => r.Item2, r => r.Item3.OfType<ModuleInformation>().Single());
            Assert.Equal(new[] { 2, 4 }, sent.Keys.OrderBy(k => k));
            Assert.True(sent[2].CmsLicense && sent[2].CmsHDLicense && !sent[2].RemoteConfigLicense);
            // FW2 comes from the rack store, not the file, which shows the rack's own fields are
            // kept.
            Assert.Equal("FW2", sent[2].FirmwarePartNumber);
            Assert.True(sent[4].RemoteConfigLicense && !sent[4].CmsLicense);
            var modules = rack.All(new ModuleInformation()).ToDictionary(m => m.Number);
            Assert.True(modules[2].CmsLicense);
            Assert.True(modules[4].RemoteConfigLicense);
            // Slot 3 gets no licence, since the file has none for it.
            Assert.False(modules[3].CmsLicense || modules[3].RemoteConfigLicense);
            // The file's password reaches the security manager.
            Assert.Equal("secret", passwords.GetPassword(PasswordType.Configuration));
        }

        [Fact]
        public void TheWholeFileIsRefusedUnlessEveryLicenceMatchesAModule()
        {
            var rack = NewRack();
            var device = new RackDevice();
            var passwords = ProgramSelector(device);
            var service = new ApplyLicenseService(rack);
            var matching = new ModuleInformation { Number = 2, SerialNumber = "S2", TypeId = ModuleType, CmsLicense = true };
            var password = new PasswordRecord { PasswordTypeEnum = PasswordType.Configuration, Password = "secret" };

            // Another module's serial number in slot 3, an unknown slot, and a file without any licence.
            Assert.False(service.ApplyLicenseFile(LicenseFile(matching, new ModuleInformation { Number = 3, SerialNumber = "S4", TypeId = ModuleType }, password)));
            // Slot 9 is not in the rack.
            Assert.False(service.ApplyLicenseFile(LicenseFile(matching, new ModuleInformation { Number = 9, SerialNumber = "S9", TypeId = ModuleType })));
            // A password alone, with no licence.
            Assert.False(service.ApplyLicenseFile(LicenseFile(password)));

            // Nothing reached the device, not even the matching licence of the first two files.
            Assert.Empty(device.Requests);
            Assert.DoesNotContain(rack.All(new ModuleInformation()), m => m.CmsLicense);
            // The password of the first file was not stored either.
            Assert.Null(passwords.GetPassword(PasswordType.Configuration));
        }

        [Fact]
        public void DataViewModelShowsTheValuesOfTheDataService()
        {
            var store = new Store(null, null, "Data", Path.GetTempPath(), new List<Record> { new DataView() });
            var first = new DataView { Slot = 1 };
            var second = new DataView { Slot = 2 };
            store.AddMany(new Record[] { first, second });
            // No selector or poller is given, so values come only through Set.
            var dataService = new DataService(null, null, store, false, false, false);
            // A value that arrives before the screen loads is shown from the service's snapshot.
            dataService.Set(new[] { new Data { Id = first.Id, Value = 1.5f, Status = 4 } });
            var viewModel = new DataViewModel("Data", dataService, store);

            viewModel.Active = true;
            // Waits for both rows of the store to load.
            Wait.Until(() => viewModel.Items.Count == 2);
            var shown = viewModel.Items.Cast<DataView>().ToDictionary(v => v.Id);
            Wait.Until(() => shown[first.Id].Data.Value == 1.5f && shown[first.Id].Data.Status == 4u);

            // Later values reach the rows they belong to.
            dataService.Set(new[] { new Data { Id = second.Id, Value = 7f }, new Data { Id = Guid.NewGuid(), Value = 9f } });
            // Checked without a wait, right after Set.
            Assert.Equal(7f, shown[second.Id].Data.Value);
            // The first row keeps its earlier value.
            Assert.Equal(1.5f, shown[first.Id].Data.Value);
        }

        [Fact]
        public void TheDataScreenListsTheRacksValuesAndAnEditReachesTheDevice()
        {
            using (var container = StandInServer.ClientContainer())
            {
                ConfigModule.StartServices(container);
                var selector = container.Resolve<IDeviceSelector>();
                var device = container.Resolve<ChannelWrapper<IDeviceService>>();
                // The SystemConfiguration store, from which the data screen lists its rows.
                var rack = container.ResolveKeyed<IStore>(Stores.SystemConfiguration);
                // The data screen and its data service as MaintenanceModule makes them with debug on.
                var data = new DataService(selector, new IdlePoller(), rack, false, false, false);
                var screen = new DataViewModel(MaintenanceModule.VmDebugData, data, rack);
                Func<List<Data>> values = () => RecordSerializer.FromBytes(device.Get().GetData()).OfType<Data>().ToList();

                screen.Active = true;

                // Three rows, as many as the device reports values.
                Assert.True(Wait.For(() => selector.IsConnected && screen.Items.Count == 3));
                // The rows and the device's values carry the same Ids.
                Assert.Equal(values().Select(v => v.Id).OrderBy(id => id), screen.Items.Select(r => r.Id).OrderBy(id => id));
                var row = screen.Items.Cast<DataView>().Single(v => v.Slot == 2);
                // Setting a row's Value writes it to the device, as the wait below checks on the
                // device's data.
                row.Value = 42.5f;
                Assert.True(Wait.For(() => values().Single(v => v.Id == row.Id).Value == 42.5f));
                // A poll reads the new value back into the row's Data.
                data.Poll();
                Assert.True(Wait.For(() => row.Data.Value == 42.5f));
            }
        }

        [Fact]
        public void FirmwareUpdaterRefusesADowngradeWhenTold()
        {
            var folder = Path.Combine(Path.GetTempPath(), "FirmwareTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // Revisions 2.1.0 and 1.9.5 of one part number.
                File.WriteAllBytes(Path.Combine(folder, "SAM_MAIN_2.1.0.bin"), new byte[] { 1, 2, 3 });
                File.WriteAllBytes(Path.Combine(folder, "SAM_MAIN_1.9.5.bin"), new byte[] { 1 });
                // A name without a part number and revision, which is not offered.
                File.WriteAllBytes(Path.Combine(folder, "readme.bin"), new byte[] { 0 });
                var revisions = new AvailableRevision(folder);
                var module = new ModuleInformation { Number = 3, FirmwarePartNumber = "SAM_MAIN", FirmwareMajorRevision = 2, FirmwareMinorRevision = 4, FirmwareBuildNumber = 1 };
                // Never connected, so any upgrade that reaches the device fails.
                var disconnected = new Selector();

                // The newest image of the part number is the one offered.
                var upgrades = revisions.GetAvailableUpgrades();
                Assert.Equal(new[] { "SAM_MAIN" }, upgrades.Keys);
                // 2.1.0 is chosen over 1.9.5.
                Assert.Equal(new Version(2, 1, 0), upgrades["SAM_MAIN"].Item1);

                // The module runs 2.4.1, above the newest image at 2.1.0, so with downgrades
                // prohibited the upgrade is refused.
                Assert.Equal(FirmwareUpgradeResult.DowngradeRefused, new FirmwareUpdater(disconnected, revisions, true).Upgrade(module));
                // Allowed, the downgrade goes on to the device (here none is connected).
                Assert.Equal(FirmwareUpgradeResult.Failed, new FirmwareUpdater(disconnected, revisions, false).Upgrade(module));

                // The module is now at 2.1.0, the same as the image, so nothing needs doing.
                module.FirmwareMinorRevision = 1;
                module.FirmwareBuildNumber = 0;
                Assert.Equal(FirmwareUpgradeResult.NotNeeded, new FirmwareUpdater(disconnected, revisions, true).Upgrade(module));
                module.FirmwarePartNumber = "OTHER";
                // No image exists for this part number.
                Assert.Equal(FirmwareUpgradeResult.NoImage, new FirmwareUpdater(disconnected, revisions, true).Upgrade(module));
            }
            finally
            {
                // Recursive, so the images go with the folder.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// One random type id, shared by the rack's modules and the file's licences.
        /// </summary>
        private static readonly Guid ModuleType = Guid.NewGuid();


        /// <summary>
        /// The modules the rack reports, slots 2 to 4, in the store the service reads.
        /// </summary>
        private static Store NewRack()
        {
            var rack = new Store(null, null, "Rack" + Guid.NewGuid().ToString("N"), Path.GetTempPath(), new List<Record> { new ModuleInformation() });
            // Range(2, 3) gives slots 2, 3 and 4, and each serial number and firmware part number
            // carries its slot, so slot 2 gets S2 and FW2.
            rack.AddMany(Enumerable.Range(2, 3).Select(slot => (Record)new ModuleInformation
            {
                Number = slot, SerialNumber = "S" + slot, TypeId = ModuleType, FirmwarePartNumber = "FW" + slot
            }).ToList());
            return rack;
        }

        private static Stream LicenseFile(params Record[] records)
        {
            // Serializes the records into a licence file stream.
            return records.ToStream();
        }

        /// <summary>
        /// Applies the file as the service does. Under Mono the progress dialog's set-up (it sets a
        /// System.Windows.Visibility, which Mono cannot load) cannot run, so there the match check
        /// and the step the dialog wraps are called directly; on Windows the whole service runs.
        /// </summary>
        private static bool Apply(ApplyLicenseService service, List<Record> file)
        {
            // Mono.Runtime exists only under Mono, so null means the whole service can run.
            if (Type.GetType("Mono.Runtime") == null)
            {
                return service.ApplyLicenseFile(file.ToStream());
            }
            var licenses = file.OfType<ModuleInformation>().ToList();
            // The service's private store field is read by reflection, so renaming that field
            // breaks this path.
            var rack = (IStore)typeof(ApplyLicenseService).GetField("store", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service);
            var modules = rack.All(new ModuleInformation()).ToList();
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // The match check must pass before the apply step runs.
            Assert.True((bool)typeof(ApplyLicenseService).GetMethod("LicensesMatchRackConfiguration", flags).Invoke(service, new object[] { licenses, modules }));
            // The arguments follow the order the private method takes: progress, passwords,
            // licences, then the rack's modules.
            return (bool)typeof(ApplyLicenseService).GetMethod("ApplyLicenseProgressAction", flags).Invoke(service, new object[]
            {
                new Progress(Progress.SaveProgressType), file.OfType<PasswordRecord>().ToList(), licenses, modules
            });
        }

        /// <summary>
        /// Makes the program's device selector (the service reads the static one) with the rack as
        /// its active device, answered by the device given; returns its security manager.
        /// </summary>
        private static SecurityManager ProgramSelector(RackDevice rackDevice)
        {
            if (UI.Notifier == null)
            {
                // Made only when missing, so a notifier set elsewhere stays.
                UI.Notifier = new Notifier();
            }
            var events = new DeviceServiceEvents();
            // Built from the DeviceService endpoint configuration and never opened; the device's
            // requests go to the RackDevice instead.
            var channel = new ChannelWrapper<IDeviceService>(new DuplexChannelFactory<IDeviceService>(new InstanceContext(events), "DeviceService"), events, new IdlePoller());
            // Two password stores, each with a unique name in the temp folder.
            var security = new SecurityManager(new Store(null, null, "RackPasswords" + Guid.NewGuid().ToString("N"), Path.GetTempPath(), new List<Record> { new PasswordRecord() }),
                                               new Store(null, null, "Passwords" + Guid.NewGuid().ToString("N"), Path.GetTempPath(), new List<Record> { new PasswordRecord() }));
            var selector = new DeviceSelector(channel, new Store(null, null, "Devices" + Guid.NewGuid().ToString("N"), Path.GetTempPath(), new List<Record> { new Device() }), events, security);
            var device = new Device { ConnectionType = ConnectionType.Direct, SlotNumber = 1 };
            selector.ActiveDevice = device;
            device.Service = new DeviceConnection(rackDevice, selector);
            return security;
        }

        /// <summary>
        /// The rack as the device service answers for it, keeping the requests it was sent.
        /// </summary>
        private class RackDevice : IDeviceService, IFactory<IDeviceService>
        {
            /// <summary>
            /// Each Send, recorded as resource, slot and the records deserialized from its bytes.
            /// </summary>
            public readonly List<Tuple<Resource, int, List<Record>>> Requests = new List<Tuple<Resource, int, List<Record>>>();

            public IDeviceService Get() { return this; }
            public bool IsAlive() { return true; }
            public bool ActivateSimulator(string file, int speed) { return true; }
            public void DeactivateSimulator() { }
            /// <summary>
            /// No data and empty replies: the licence tests look only at the requests.
            /// </summary>
            public byte[] GetData() { return new byte[0]; }

            public byte[] Send(Resource resource, int slot, byte[] records)
            {
                Requests.Add(Tuple.Create(resource, slot, RecordSerializer.FromBytes(records)));
                return new byte[0];
            }
        }

        /// <summary>
        /// A device selector with no device connected.
        /// </summary>
        private class Selector : IDeviceSelector
        {
            public Device ActiveDevice { get; set; }

            public bool IsConnected
            {
                // Never connected, whatever ActiveDevice holds.
                get { return false; }
            }

            public System.Collections.ObjectModel.ObservableCollection<Record> Items
            {
                // A new empty collection on each read, so anything added to it is lost.
                get { return new System.Collections.ObjectModel.ObservableCollection<Record>(); }
            }
        }

    }
}
