/*
 * Runs the front panel's start options against the StandInServer. A simulator file is written to
 * the temp folder and activated through the device service at a speed. A remote rack is then tried
 * through the connector view model with a refused password and an admitted one. A recent
 * connection is recorded over a store's own copy, and a password sent in the rack's configuration
 * is read back through the security manager. Most tests build the client container with
 * StandInServer.ClientContainer and poll with Wait.For, since the values arrive asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Autofac;
using Normevex.Client;
using Normevex.Client.Modules;
using Normevex.Client.ViewModels;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Normevex.Core.Repository;
using Normevex.Core.Wcf;
using Xunit;
using Record = Normevex.Core.Model.Record;

namespace Normevex.Tests
{
    /// <summary>
    /// The front panel's start options against the stand-in server: a simulator file played at a
    /// speed, a remote rack's password, and the passwords that the rack reports.
    /// </summary>
    public class FrontPanelOptionsTests : IClassFixture<StandInServer>
    {
        /// <summary>
        /// The address of the remote rack: the stand-in on this machine answers there as a rack's
        /// server program elsewhere would (the client's own channels name it localhost).
        /// </summary>
        private const string RemoteAddress = "127.0.0.1";

        /// <summary>
        /// The repository endpoint of the remote rack, which is the name IsConnected is asked about
        /// after each attempt.
        /// </summary>
        private const string RemoteRepository = "net.tcp://" + RemoteAddress + ":8701/Repository";


        [Fact]
        public void ASimulatorFileActivatedWithASpeedBecomesTheRacksConfigurationAndPlaysItsValuesAtThatSpeed()
        {
            // The new tag's Id ties both Data records below to it.
            var train = new Tag();
            var recorded = new DateTime(2020, 1, 1, 12, 0, 0);
            // A unique name in the temp folder, so no earlier or parallel run shares the file.
            var file = Path.Combine(Path.GetTempPath(), "FrontPanelOptions" + Guid.NewGuid().ToString("N") + ".set");
            using (var stream = File.Create(file))
            {
                // A SIM file holding the tag, a system record and two values of the tag 30 seconds
                // apart.
                new MetFile(MetFileType.SIM).ToStream(stream, new List<Record>
                {
                    train, new SystemRecord(),
                    new Data { Id = train.Id, Value = 1, TimeStamp = recorded },
                    new Data { Id = train.Id, Value = 2, TimeStamp = recorded.AddSeconds(30) }
                }.ToStream());
            }
            using (var container = StandInServer.ClientContainer())
            {
                var selector = container.Resolve<IDeviceSelector>();
                ConfigModule.StartServices(container);
                Assert.True(Wait.For(() => selector.IsConnected && selector.ActiveDevice != null));
                // Reads the active device's current Data and returns the tag's value, or null
                // while the device has none for it.
                Func<float?> value = () => selector.ActiveDevice.Get(Resource.Data).OfType<Data>().Where(d => d.Id == train.Id).Select(d => (float?)d.Value).FirstOrDefault();
                // Started before activation, so the elapsed time covers the whole playback.
                var watch = Stopwatch.StartNew();

                Assert.True(container.Resolve<ChannelWrapper<IDeviceService>>().Get().ActivateSimulator(file, 10));

                Assert.Equal(1f, value());
                // At speed 10, the 30 seconds between the values take 3 seconds, well inside the
                // 10-second wait.
                Assert.True(Wait.For(() => value() == 2f, 10), "the second value, 30 s on at speed 10, came not within 10 s");
                // The 2.5-second floor shows the file was not played at full speed, while leaving
                // some slack under the 3 seconds.
                Assert.True(watch.Elapsed > TimeSpan.FromSeconds(2.5), "the second value came after " + watch.Elapsed);
                var rack = container.ResolveKeyed<IStore>(Stores.Diagnostics);
                // The tag reaching the Diagnostics store shows that the file became the rack's
                // configuration.
                Assert.True(Wait.For(() => rack.Single<Tag>(train.Id) != null));
            }
            File.Delete(file);
        }

        [Fact]
        public void ARemoteRackRefusesAWrongPasswordAndTheRightOneBringsItsDatabase()
        {
            using (var container = StandInServer.ClientContainer())
            {
                // The client's channels open before its stores are made, so that no store takes a
                // database until a channel opens anew.
                container.ResolveNamed<ChannelWrapper<IRepositoryService>>("RepositoryChannelWrapper").Get();
                var memory = container.ResolveNamed<ChannelWrapper<IRepositoryService>>("MemoryRepositoryChannelWrapper").Get();
                // The rack holds its remote-view password among the passwords set from the clients.
                var held = RecordSerializer.FromBytes(memory.Retrieve(Stores.Csv));
                held.Add(new PasswordRecord { PasswordTypeEnum = PasswordType.Remoting, Password = "view" });
                // The whole list is sent back, so the passwords already held stay beside the new
                // one.
                memory.Send(Stores.Csv, RecordSerializer.ToBytes(held));
                var connector = container.Resolve<RemoteRackConnectorViewModel>();
                var service = container.Resolve<IFactory<IRemoteConnectionService>>().Get();
                // Cast to Store for Retrieve, which the wait below calls on every poll.
                var preferences = (Store)container.ResolveKeyed<IStore>(Stores.Preferences);

                // Each attempt runs behind the busy indicator.
                connector.ExecuteConnectDirectRemote(RemoteAddress, "wrong");
                // Waits up to 60 seconds for UI.IsBusy to clear at the end of the attempt.
                Assert.True(Wait.For(() => !UI.IsBusy, 60), "the refused attempt still runs");

                // The refusal is reported in the service's user error text.
                Assert.Contains("refused", service.GetConnectionUserError());
                Assert.False(service.IsConnected(RemoteRepository));

                connector.ExecuteConnectDirectRemote(RemoteAddress, "view");
                Assert.True(Wait.For(() => !UI.IsBusy, 60), "the admitted attempt still runs");

                // On failure, the service's error text becomes the assertion's message.
                Assert.True(service.IsConnected(RemoteRepository), service.GetConnectionUserError());
                Assert.True(Wait.For(() =>
                {
                    // Retrieved on every poll, so the records that the admitted connection brought
                    // in become visible.
                    preferences.Retrieve();
                    // The remembered connection for the address, carrying the rack's user name, is
                    // what shows that the database arrived.
                    return preferences.All(new RemoteRackConnection()).Any(c => c.IpAddress == RemoteAddress && c.UserName == "RackRemoteUser");
                }), "the rack's database did not come with its system record");
            }
        }

        [Fact]
        public void ReconnectingToARecentRackStoresItsNewUseOverTheStoresOwnCopy()
        {
            // A store of its own in the temp folder that takes RemoteRackConnection records.
            var preferences = new Store(null, null, "Preferences" + Guid.NewGuid().ToString("N"), Path.GetTempPath(), new List<Record> { new RemoteRackConnection() });
            // An earlier use of the same address and user, with an older LastUsed.
            preferences.Add(new RemoteRackConnection { IpAddress = RemoteAddress, UserName = "RackRemoteUser", LastUsed = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc) });
            var connector = new RemoteRackConnectionViewModel(null, preferences, null);
            // The store takes its records anew, as when it retrieves them from the repository.
            preferences.Send(preferences.All(new Record()).ToStream());
            var reconnected = new DateTime(2024, 5, 1, 0, 0, 0, DateTimeKind.Utc);

            // The new use carries a later LastUsed, read-only access and a rack name.
            connector.RecordRecentConnection(new RemoteRackConnection { IpAddress = RemoteAddress, IsReadOnly = true, RackName = "Boiler feed", LastUsed = reconnected });

            // Single: the reconnection updated the stored entry instead of adding a second one.
            var stored = preferences.All(new RemoteRackConnection()).Single();
            // Compared as one array, so a failure shows all three fields at once.
            Assert.Equal(new object[] { reconnected, true, "Boiler feed" }, new object[] { stored.LastUsed, stored.IsReadOnly, stored.RackName });
        }

        [Fact]
        public void PasswordsInTheRacksConfigurationReachTheRuleThatKeepsTheRemoteAccounts()
        {
            using (var container = StandInServer.ClientContainer())
            {
                var security = container.Resolve<SecurityManager>();
                string read = null;
                // Each time the passwords change, the handler reads the RemotingConfig password.
                security.PasswordChangedEvent += () => read = security.GetPassword(PasswordType.RemotingConfig);
                var server = container.ResolveNamed<ChannelWrapper<IRepositoryService>>("RepositoryChannelWrapper").Get();
                // The current configuration is fetched first, so the send below keeps its other
                // records and only adds the password.
                var configuration = RecordSerializer.FromBytes(server.Retrieve(Stores.Diagnostics));
                configuration.Add(new PasswordRecord { PasswordTypeEnum = PasswordType.RemotingConfig, Password = "configure" });

                // The server program reports the rack's configuration with its passwords.
                server.Send(Stores.Diagnostics, RecordSerializer.ToBytes(configuration));

                // Passes once the event has fired after the configuration with the password came
                // back.
                Assert.True(Wait.For(() => read == "configure"));
            }
        }
    }
}
