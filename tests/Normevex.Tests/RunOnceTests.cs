using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Normevex.Client.ViewModels;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Normevex.Core.Updates;
using Xunit;
using Record = Normevex.Core.Model.Record;

namespace Normevex.Tests
{
    /// <summary>
    /// RunOnceApplication derives from System.Windows.Application, so neither it nor its nested
    /// StatusChecker loads under Mono: those tests run on Windows only. The application's
    /// constructor starts the run-once work at once (activation, or a clock loop that ends the
    /// process), so the clock rule is checked on an application object made without it. The case
    /// of a device whose date differs is not run, as it sets the computer's clock.
    /// </summary>
    public class RunOnceTests
    {
        [WindowsFact("System.Windows.Application")]
        public void StatusCheckerCountsDownAndSignalsOnTheLastTick()
        {
            if (UI.Notifier == null)
            {
                UI.Notifier = new Notifier();
            }
            var signal = new AutoResetEvent(false);
            var checker = new RunOnceApplication.StatusChecker(3);

            checker.CheckStatus(signal);
            Assert.Equal("**", UI.Notifier.Notify);
            Assert.False(signal.WaitOne(0));

            checker.CheckStatus(signal);
            Assert.Equal("*", UI.Notifier.Notify);
            Assert.False(signal.WaitOne(0));

            checker.CheckStatus(signal);
            Assert.Equal("", UI.Notifier.Notify);
            Assert.True(signal.WaitOne(0));

            // The count starts again after the signal.
            checker.CheckStatus(signal);
            Assert.Equal("**", UI.Notifier.Notify);
        }

        [Fact]
        public void OffWindowsTheImageUtilitiesChangeNothing()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // On Windows these would set the clock, start activation and disable the adapter.
                return;
            }
            var before = DateTime.Now;

            Assert.False(ImageUtilities.SetTime(new DateTime(2001, 2, 3, 4, 5, 6)));
            Assert.False(ImageUtilities.ActivateOS());
            Assert.False(ImageUtilities.DisableNetworkAdapter("Ethernet"));
            Assert.False(RebootCommand.Reboot(string.Empty));
            Assert.True(DateTime.Now >= before);
        }

        [WindowsFact("System.Windows.Application")]
        public void TheClockIsSetOnlyOnceTheConnectedDeviceHasTheSameDate()
        {
            if (UI.Notifier == null)
            {
                UI.Notifier = new Notifier();
            }
            var clock = new DeviceClock { Now = DateTime.Now };
            var device = new Device { Status = CommunicationStatus.Disconnected };
            var selector = new Selector { ActiveDevice = device };
            device.Service = new DeviceConnection(clock, selector);
            var application = (RunOnceApplication)FormatterServices.GetUninitializedObject(typeof(RunOnceApplication));
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(RunOnceApplication).GetField("deviceSelector", flags).SetValue(application, selector);
            var setupClock = typeof(RunOnceApplication).GetMethod("SetupClock", flags);
            Func<bool> clockIsSet = () => (bool)typeof(RunOnceApplication).GetField("clockIsSet", flags).GetValue(application);

            // Disconnected: the device is not asked and the clock stays unset.
            setupClock.Invoke(application, null);
            Assert.False(clockIsSet());
            Assert.Equal(0, clock.Asked);

            // Connected with the same date: the clock counts as set.
            device.Status = CommunicationStatus.Connected;
            setupClock.Invoke(application, null);
            Assert.True(clockIsSet());
            Assert.Equal(1, clock.Asked);
        }

        [WindowsFact("System.Windows.Application")]
        public void AClockThatCannotBeReadIsShownAsTheError()
        {
            var clock = new DeviceClock { Now = DateTime.Now, Silent = true };
            var device = new Device { Status = CommunicationStatus.Connected };
            var selector = new Selector { ActiveDevice = device };
            device.Service = new DeviceConnection(clock, selector);
            var application = (RunOnceApplication)FormatterServices.GetUninitializedObject(typeof(RunOnceApplication));
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(RunOnceApplication).GetField("deviceSelector", flags).SetValue(application, selector);
            var changed = new List<string>();
            application.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            typeof(RunOnceApplication).GetMethod("SetupClock", flags).Invoke(application, null);

            Assert.Equal(1, clock.Asked);
            Assert.False(string.IsNullOrEmpty(application.Error));
            Assert.Contains("Error", changed);
        }

        /// <summary>
        /// A device service that answers the Clock resource with its time, or with nothing when
        /// silent.
        /// </summary>
        private class DeviceClock : IDeviceService, IFactory<IDeviceService>
        {
            public DateTime Now;
            public int Asked;
            public bool Silent;

            public IDeviceService Get() { return this; }
            public bool IsAlive() { return true; }
            public bool ActivateSimulator(string file, int speed) { return true; }
            public void DeactivateSimulator() { }
            public byte[] GetData() { return new byte[0]; }

            public byte[] Send(Resource resource, int slot, byte[] records)
            {
                Assert.Equal(Resource.Clock, resource);
                Asked++;
                return RecordSerializer.ToBytes(Silent ? new List<Record>() : new List<Record> { new Data { TimeStamp = Now } });
            }
        }

        private class Selector : IDeviceSelector
        {
            public Device ActiveDevice { get; set; }
            public bool IsConnected { get { return ActiveDevice != null && ActiveDevice.Status == CommunicationStatus.Connected; } }
            public ObservableCollection<Record> Items { get; } = new ObservableCollection<Record>();
        }
    }
}
