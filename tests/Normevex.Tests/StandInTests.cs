using System;
using System.Diagnostics;
using System.Linq;
using Autofac;
using Normevex.Client;
using Normevex.Client.Modules;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Xunit;

namespace Normevex.Tests
{
    /// <summary>
    /// The client's stores and device selector against the stand-in server.
    /// </summary>
    public class StandInTests : IClassFixture<StandInServer>
    {

        [Fact]
        public void EditsOfARepositoryStoreReachTheServerWithoutWaitingAndStay()
        {
            using (var first = StandInServer.ClientContainer())
            using (var second = StandInServer.ClientContainer())
            {
                var store = (Store)first.ResolveKeyed<IStore>(Stores.Setpoint);
                store.Retrieve();
                var watch = Stopwatch.StartNew();

                for (var i = 0; i < 8; i++)
                {
                    store.Add(new Template { Name = "Edit " + i });
                }

                // Less than the 30 s that one edit waited while its change was retrieved on the
                // callback's thread.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(25), "the edits took " + watch.Elapsed);
                var other = (Store)second.ResolveKeyed<IStore>(Stores.Setpoint);
                Assert.True(Wait.For(() =>
                {
                    other.Retrieve();
                    return other.All(new Template()).Count() == 8;
                }), "other " + other.All(new Template()).Count() + " first " + store.All(new Template()).Count());
                System.Threading.Thread.Sleep(1000);
                Assert.Equal(8, store.All(new Template()).Count());
            }
        }

        [Fact]
        public void TheStartedApplicationsDeviceSelectorFindsTheRackThatTheRackCommandsNeed()
        {
            using (var container = StandInServer.ClientContainer())
            {
                var selector = container.Resolve<IDeviceSelector>();

                ConfigModule.StartServices(container);

                Assert.True(Wait.For(() => selector.IsConnected && selector.ActiveDevice != null));
            }
        }
    }
}
