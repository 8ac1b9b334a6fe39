using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Normevex.Client;
using Normevex.Client.Modules;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Normevex.Core.Repository;
using Normevex.Core.Wcf;
using Xunit;

namespace Normevex.Tests
{
    /// <summary>
    /// The client's stores and device selector against the stand-in server.
    /// </summary>
    public class StandInTests : IClassFixture<StandInServer>
    {

        /// <summary>
        /// Two clients share one server, so the second can only see the templates after they reach
        /// the server.
        /// </summary>
        [Fact]
        public void EditsOfARepositoryStoreReachTheServerWithoutWaitingAndStay()
        {
            using (var first = StandInServer.ClientContainer())
            using (var second = StandInServer.ClientContainer())
            {
                var store = (Store)first.ResolveKeyed<IStore>(Stores.Setpoint);
                store.Retrieve();
                var watch = Stopwatch.StartNew();

                // Eight edits in a row; the time for all of them is checked against 25 seconds.
                for (var i = 0; i < 8; i++)
                {
                    store.Add(new Template { Name = "Edit " + i });
                }

                // Less than the 30 s that one edit waited while its change was retrieved on the
                // callback's thread.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(25), "the edits took " + watch.Elapsed);
                var other = (Store)second.ResolveKeyed<IStore>(Stores.Setpoint);
                // The failure message reports both counts, which shows whether the edits never
                // left the first client or only failed to reach the second.
                Assert.True(Wait.For(() =>
                {
                    other.Retrieve();
                    return other.All(new Template()).Count() == 8;
                }), "other " + other.All(new Template()).Count() + " first " + store.All(new Template()).Count());
                // After a further second the first store must still hold eight. Its own changes
                // coming back from the server must not duplicate or drop its templates.
                System.Threading.Thread.Sleep(1000);
                Assert.Equal(8, store.All(new Template()).Count());
            }
        }

        [Fact]
        public void AStoreWhoseOwnChangesOvertakeItsRetrieveEndsWithTheServersRecords()
        {
            using (var container = StandInServer.ClientContainer())
            {
                // The channel opens before the store is made, so that only the test retrieves.
                container.ResolveNamed<ChannelWrapper<IRepositoryService>>("RepositoryChannelWrapper").Get();
                // The Diagnostics store is the one that the changing task keeps updating.
                var store = (Store)container.ResolveKeyed<IStore>(Stores.Diagnostics);
                var value = new Data();
                var changes = 0;
                var stop = false;
                // Local changes all along, as the client's resource usage makes them once a second.
                var changing = Task.Run(() =>
                {
                    // The stop flag and the counter are shared with the test thread, hence the
                    // volatile read and write and the interlocked increment.
                    while (!Volatile.Read(ref stop))
                    {
                        store.Update(value);
                        Interlocked.Increment(ref changes);
                    }
                });
                // The retrieve starts only once at least one local update has happened, so it
                // always overlaps with the changes.
                Wait.Until(() => Volatile.Read(ref changes) > 0);

                var retrieving = Task.Run(() => store.Retrieve());
                // Gives the retrieve a short while to finish while the changes go on. The updates
                // then stop, so the retrieve gets a quiet spell to settle in.
                Wait.For(() => retrieving.IsCompleted, 2);
                Volatile.Write(ref stop, true);
                changing.Wait();

                Assert.True(retrieving.Wait(TimeSpan.FromSeconds(40)));
                // However the race went, the store ends with exactly one SystemRecord, the one
                // that the server holds.
                Assert.Single(store.All(new SystemRecord()));
            }
        }

        [Fact]
        public void TheStartedApplicationsDeviceSelectorFindsTheRackThatTheRackCommandsNeed()
        {
            using (var container = StandInServer.ClientContainer())
            {
                // The selector is resolved before the services start, so it must notice the
                // connection made afterwards.
                var selector = container.Resolve<IDeviceSelector>();

                ConfigModule.StartServices(container);

                Assert.True(Wait.For(() => selector.IsConnected && selector.ActiveDevice != null));
            }
        }
    }
}
