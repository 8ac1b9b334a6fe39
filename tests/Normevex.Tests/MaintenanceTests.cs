using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Normevex.Client.ViewModels;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Model;
using Xunit;
using Record = Normevex.Core.Model.Record;

namespace Normevex.Tests
{
    public class MaintenanceTests
    {
        [Fact]
        public void DataViewModelShowsTheValuesOfTheDataService()
        {
            var store = new Store(null, null, "Data", Path.GetTempPath(), new List<Record> { new DataView() });
            var first = new DataView { Slot = 1 };
            var second = new DataView { Slot = 2 };
            store.AddMany(new Record[] { first, second });
            var dataService = new DataService(null, null, store, false, false, false);
            // A value that arrives before the screen loads is shown from the service's snapshot.
            dataService.Set(new[] { new Data { Id = first.Id, Value = 1.5f, Status = 4 } });
            var viewModel = new DataViewModel("Data", dataService, store);

            viewModel.Active = true;
            WaitFor(() => viewModel.Items.Count == 2);
            var shown = viewModel.Items.Cast<DataView>().ToDictionary(v => v.Id);
            WaitFor(() => shown[first.Id].Data.Value == 1.5f);
            Assert.Equal(4u, shown[first.Id].Data.Status);

            // Later values reach the rows they belong to.
            dataService.Set(new[] { new Data { Id = second.Id, Value = 7f }, new Data { Id = Guid.NewGuid(), Value = 9f } });
            Assert.Equal(7f, shown[second.Id].Data.Value);
            Assert.Equal(1.5f, shown[first.Id].Data.Value);
        }

        [Fact]
        public void FirmwareUpdaterRefusesADowngradeWhenTold()
        {
            var folder = Path.Combine(Path.GetTempPath(), "FirmwareTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllBytes(Path.Combine(folder, "SAM_MAIN_2.1.0.bin"), new byte[] { 1, 2, 3 });
                File.WriteAllBytes(Path.Combine(folder, "SAM_MAIN_1.9.5.bin"), new byte[] { 1 });
                File.WriteAllBytes(Path.Combine(folder, "readme.bin"), new byte[] { 0 });
                var revisions = new AvailableRevision(folder);
                var module = new ModuleInformation { Number = 3, FirmwarePartNumber = "SAM_MAIN", FirmwareMajorRevision = 2, FirmwareMinorRevision = 4, FirmwareBuildNumber = 1 };
                var disconnected = new Selector();

                // The newest image of the part number is the one offered.
                var upgrades = revisions.GetAvailableUpgrades();
                Assert.Equal(new[] { "SAM_MAIN" }, upgrades.Keys);
                Assert.Equal(new Version(2, 1, 0), upgrades["SAM_MAIN"].Item1);

                Assert.Equal(FirmwareUpgradeResult.DowngradeRefused, new FirmwareUpdater(disconnected, revisions, true).Upgrade(module));
                // Allowed, the downgrade goes on to the device (here none is connected).
                Assert.Equal(FirmwareUpgradeResult.Failed, new FirmwareUpdater(disconnected, revisions, false).Upgrade(module));

                module.FirmwareMinorRevision = 1;
                module.FirmwareBuildNumber = 0;
                Assert.Equal(FirmwareUpgradeResult.NotNeeded, new FirmwareUpdater(disconnected, revisions, true).Upgrade(module));
                module.FirmwarePartNumber = "OTHER";
                Assert.Equal(FirmwareUpgradeResult.NoImage, new FirmwareUpdater(disconnected, revisions, true).Upgrade(module));
            }
            finally
            {
                Directory.Delete(folder, true);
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
                get { return false; }
            }

            public System.Collections.ObjectModel.ObservableCollection<Record> Items
            {
                get { return new System.Collections.ObjectModel.ObservableCollection<Record>(); }
            }
        }

        private static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "Timed out waiting for the view model.");
                Thread.Sleep(10);
            }
        }
    }
}
