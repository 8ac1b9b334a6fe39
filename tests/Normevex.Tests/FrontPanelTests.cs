/*
 * Exercises the front panel's view models and device plumbing, mostly without the container.
 * SimulatedDevice answers the device service calls and logs each request. ConnectedSelector
 * reports a device connected exactly while one is active, and CacheFactory answers the alarm
 * count. DeviceOf wires a Device to a SimulatedDevice through DeviceConnection and makes it the
 * selector's active device, so the device's requests land in the SimulatedDevice's log. NewStore
 * gives each test fresh temp-folder stores, and MakeProgramSelector makes sure the static
 * DeviceSelector.Selector exists before the screens that read it are built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Autofac;
using Normevex.Client.Modules;
using Normevex.Client.Client;
using Normevex.Client.ViewModels;
using Normevex.Core.Cache;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Normevex.Core.Wcf;
using Xunit;
using Record = Normevex.Core.Model.Record;

namespace Normevex.Tests
{
    /// <summary>
    /// Tests of the at-a-glance, BNC, data-polling and event screens, and of requests made to a
    /// device that is not connected.
    /// </summary>
    public class FrontPanelTests : IClassFixture<StandInServer>
    {
        /// <summary>
        /// The cache key the alarm screens are built with; CacheFactory gives its count only for
        /// this key.
        /// </summary>
        private const string AlarmCountId = "EventCollectionService.UnacknowledgedAlarmEvents";

        /// <summary>
        /// The simulated device as the device service answers for it: its values, and the
        /// requests it was sent.
        /// </summary>
        private class SimulatedDevice : IDeviceService, IFactory<IDeviceService>
        {
            /// <summary>
            /// Returned for Data requests and by GetData; tests change it between polls.
            /// </summary>
            public readonly List<Record> Values = new List<Record>();
            /// <summary>
            /// Every Send, recorded as its resource and slot, in order of arrival.
            /// </summary>
            public readonly List<Tuple<Resource, int>> Requests = new List<Tuple<Resource, int>>();
            /// <summary>
            /// Called with each request's resource before the reply is built; it does nothing
            /// unless a test replaces it.
            /// </summary>
            public Action<Resource> OnRequest = r => { };

            public IDeviceService Get() { return this; }
            public bool IsAlive() { return true; }
            public bool ActivateSimulator(string file, int speed) { return true; }
            public void DeactivateSimulator() { }
            public byte[] GetData() { return RecordSerializer.ToBytes(Values); }

            public byte[] Send(Resource resource, int slot, byte[] records)
            {
                Requests.Add(Tuple.Create(resource, slot));
                OnRequest(resource);
                // Only a Data request gets the values; every other resource gets an empty list.
                return RecordSerializer.ToBytes(resource == Resource.Data ? Values : new List<Record>());
            }
        }

        /// <summary>
        /// A device selector whose device is connected.
        /// </summary>
        private class ConnectedSelector : IDeviceSelector
        {
            public Device ActiveDevice { get; set; }
            /// <summary>
            /// Connected exactly while a device is active, so setting ActiveDevice to null
            /// disconnects.
            /// </summary>
            public bool IsConnected { get { return ActiveDevice != null; } }
            public System.Collections.ObjectModel.ObservableCollection<Record> Items { get; } = new System.Collections.ObjectModel.ObservableCollection<Record>();
        }

        private class CacheFactory : ICacheService, IFactory<ICacheService>
        {
            /// <summary>
            /// The alarm count handed out for AlarmCountId; every other id gets null.
            /// </summary>
            public object Count;
            public ICacheService Get() { return this; }
            public bool IsAlive() { return true; }
            public object Get(string id) { return id == AlarmCountId ? Count : null; }
        }

        private static Store NewStore(params Record[] supported)
        {
            // A unique name per call keeps the stores of different tests apart; supported lists
            // the record types the store takes.
            return new Store(null, null, "FrontPanel" + Guid.NewGuid().ToString("N"), Path.GetTempPath(), supported.ToList());
        }

        /// <summary>
        /// A program's device selector (the screens read the static one), unless another test has
        /// made one already; its channel is never opened here.
        /// </summary>
        private static void MakeProgramSelector()
        {
            if (DeviceSelector.Selector != null)
            {
                return;
            }
            var events = new DeviceServiceEvents();
            // The channel is built from the DeviceService endpoint configuration but is not
            // opened.
            var channel = new ChannelWrapper<IDeviceService>(new DuplexChannelFactory<IDeviceService>(new InstanceContext(events), "DeviceService"), events, new IdlePoller());
            // The instance is not kept here; the check above expects it to be reachable through
            // DeviceSelector.Selector afterwards.
            new DeviceSelector(channel, NewStore(new Device()), events, null);
        }

        private static Device DeviceOf(SimulatedDevice simulated, ConnectedSelector selector)
        {
            // Slot 1 is the slot the device's requests carry, as the acknowledge test checks.
            var device = new Device { ConnectionType = ConnectionType.SimulatorPort, SlotNumber = 1 };
            // DeviceConnection passes the device's requests on to the simulated device.
            device.Service = new DeviceConnection(simulated, selector);
            selector.Items.Add(device);
            selector.ActiveDevice = device;
            return device;
        }


        [Fact]
        public void TheSimulatedDevicesValuesReachTheAtAGlanceItems()
        {
            MakeProgramSelector();
            var configuration = NewStore(new Tag(), new SystemRecord());
            var train = new Tag();
            configuration.Add(train);
            var display = new ActiveDisplayConfig(configuration);
            // The display configuration is started from the store once the tag is in it.
            display.Start();
            var simulated = new SimulatedDevice();
            simulated.Values.Add(new Data { Id = train.Id, Value = 4.5f, Status = 2 });
            var selector = new ConnectedSelector();
            DeviceOf(simulated, selector);
            var data = new DataService(selector, new IdlePoller(), NewStore(new Data()), false, false);
            var glance = new AtGlanceViewModel(display.Trains, display, selector, data) { NameId = "MachineAtGlance" };

            glance.Active = true;
            // A single poll, whose one Data request is checked at the end.
            data.Poll();

            var item = (Tag)glance.Items.Single();
            Assert.Equal(train.Id, item.Id);
            Assert.Equal(4.5f, item.Data.Value);
            Assert.Equal(2u, item.Data.Status);
            Assert.Equal(Resource.Data, simulated.Requests.Single().Item1);
        }

        [Fact]
        public void ClosingAFileMakesTheRackThatWasActiveBeforeOpenActiveAgain()
        {
            using (var container = StandInServer.ClientContainer())
            {
                var selector = container.Resolve<IDeviceSelector>();
                ConfigModule.StartServices(container);
                // Also waits for the file-transfer device that the server lists beside the rack.
                Assert.True(Wait.For(() => selector.IsConnected && selector.ActiveDevice != null
                                           && selector.Items.OfType<Device>().Any(d => d.ConnectionType == ConnectionType.FileTransfer)));
                // The rack that was active before the file is opened.
                var rack = selector.ActiveDevice;
                // Open shows the file as the file-transfer device; Close file disconnects it.
                selector.ActiveDevice = selector.Items.OfType<Device>().Single(d => d.ConnectionType == ConnectionType.FileTransfer);

                selector.ActiveDevice.Service.ForceDisconnect(selector.ActiveDevice.Id);

                // The same rack instance, not a copy, is active again, still connected and
                // returning data.
                Assert.Same(rack, selector.ActiveDevice);
                Assert.True(selector.IsConnected);
                Assert.NotEmpty(selector.ActiveDevice.Get(Resource.Data));
            }
        }

        [Fact]
        public void TheBNCViewAssignsTheRacksChannelsOnceTheDevicesSignalsAreCarried()
        {
            var configuration = NewStore(new SystemRecord(), new Channel());
            var channel = new Channel { Name = "Bearing 1X" };
            configuration.AddMany(new Record[] { new SystemRecord(), channel });
            var display = new ActiveDisplayConfig(configuration);
            display.Start();
            var selector = new ConnectedSelector();
            var device = DeviceOf(new SimulatedDevice(), selector);
            // The device is read through a lambda, so the state machine sees whatever device is
            // active when it steps.
            var stateMachine = new BNCStateMachine(new IdlePoller(), display, null, () => selector.ActiveDevice);
            var bnc = new BNCViewModel(selector, stateMachine, display);

            bnc.Active = true;
            // The device's status is not yet Connected, so no channel is assigned.
            Assert.Empty(bnc.Assignments);

            device.Status = CommunicationStatus.Connected;
            // One step after the status change is enough to assign the rack's only channel.
            stateMachine.Step();
            Assert.Same(channel, bnc.Assignments.Single().Assignment);
        }

        [Fact]
        public void OnlyChangedValuesAreHandedOnAndADisconnectedDeviceLeavesNone()
        {
            var simulated = new SimulatedDevice();
            var value = new Data { Value = 1 };
            simulated.Values.Add(value);
            var selector = new ConnectedSelector();
            DeviceOf(simulated, selector);
            var data = new DataService(selector, new IdlePoller(), NewStore(new Data()), true, false);
            var handed = new List<int>();
            // Records how many values each hand-on carries.
            data.Subscribe(values => handed.Add(values.Count()), Guid.Empty);

            data.Poll();
            data.Poll();
            value.Value = 2;
            data.Poll();
            // The first poll hands on 1 value. The second sees no change and hands on nothing. The
            // third, after Value became 2, hands on 1 again, so the result is [1, 1].
            Assert.Equal(new[] { 1, 1 }, handed);
            // The snapshot holds the latest value, 2.
            Assert.Equal(2f, data.Snapshot().Single().Value);

            selector.ActiveDevice = null;
            data.Poll();
            // With no active device, a poll leaves the snapshot empty.
            Assert.Empty(data.Snapshot());
        }

        [Fact]
        public void TheAlarmScreenShowsOnlyAlarmsAndHoldsBackThePageBeyondTheFirst()
        {
            var store = NewStore(new EventView());
            store.AddMany(new Record[]
            {
                new EventView { EventType = Resource.Alarm },
                new EventView { EventType = Resource.Alarm },
                new EventView { EventType = Resource.Alarm },
                new EventView { EventType = Resource.System }
            });
            // The cache reports 3 unacknowledged alarms, which becomes alarms.Count.
            var cache = new CacheFactory { Count = 3 };
            // Only alarm events pass the filter, so the system event is never listed.
            var alarms = new EventViewModel(AlarmCountId, cache, new CacheServiceEvents(), store, "AlarmEvents", r => r.EventType == Resource.Alarm, false)
            {
                PageSize = 2
            };

            alarms.Active = true;

            // The screen first reaches one item, and later all three alarms.
            Wait.Until(() => alarms.Items.Count == 1);
            Assert.Equal(3, alarms.Count);
            Wait.Until(() => alarms.Items.Count == 3);
            // None of the listed items is the system event.
            Assert.All(alarms.Items, r => Assert.Equal(Resource.Alarm, ((EventView)r).EventType));
        }

        [Fact]
        public void AcknowledgingAlarmsReachesTheDeviceAndClearsTheAlarmCount()
        {
            var cacheEvents = new CacheServiceEvents();
            var alarms = new EventViewModel(AlarmCountId, new CacheFactory { Count = 5 }, cacheEvents, NewStore(new EventView()), "AlarmEvents", r => r.EventType == Resource.Alarm, false);
            var simulated = new SimulatedDevice();
            // When the acknowledge request arrives, the alarm count in the cache events is set to
            // 0.
            simulated.OnRequest = r =>
            {
                if (r == Resource.AcknowlegeEventAlarms)
                {
                    cacheEvents.CacheChanged(AlarmCountId, 0);
                }
            };
            // The selector only wires up the device; the alarm screen reads the cache.
            var device = DeviceOf(simulated, new ConnectedSelector());
            Assert.Equal(5, alarms.Count);

            device.Set(Resource.AcknowlegeEventAlarms);

            // Exactly one request was sent: the acknowledge, to slot 1.
            Assert.Equal(Tuple.Create(Resource.AcknowlegeEventAlarms, 1), simulated.Requests.Single());
            // The count follows the cache change raised during the request.
            Assert.Equal(0, alarms.Count);
        }

        [Fact]
        public void ADeviceThatIsNotConnectedFailsTheRequestInsteadOfDroppingIt()
        {
            // A device with no service set.
            var device = new Device();

            // SetStream returns a task that is already faulted instead of throwing.
            var sent = device.SetStream(Resource.UnlatchStatus, new MemoryStream(), 3);

            Assert.True(sent.IsFaulted);
            // Set reports the same failure as an AggregateException.
            Assert.Throws<AggregateException>(() => device.Set(Resource.AcknowlegeEventAlarms));
        }
    }
}
