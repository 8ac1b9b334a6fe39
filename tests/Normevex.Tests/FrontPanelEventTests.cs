/*
 * Builds the client's container with the front panel's event screens and starts its services
 * against the StandInServer. It then checks that the system event of the rack the server simulates
 * is listed unacknowledged, and that acknowledging the event log through the connected device
 * marks every listed event acknowledged and clears the screen's count.
 */
using System.Linq;
using Autofac;
using Normevex.Client;
using Normevex.Client.Modules;
using Normevex.Client.ViewModels;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Xunit;

namespace Normevex.Tests
{
    /// <summary>
    /// The front panel's event screens against the stand-in server.
    /// </summary>
    public class FrontPanelEventTests : IClassFixture<StandInServer>
    {
        [Fact]
        public void TheServersSystemEventsAreListedAndAcknowledgingMarksThem()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new ClientModule());
            FrontPanelModule.RegisterEventScreens(builder);
            using (var container = builder.Build())
            {
                ConfigModule.StartServices(container);
                var selector = container.Resolve<IDeviceSelector>();
                var systemEvents = container.ResolveNamed<EventViewModel>(FrontPanelModule.VmSystemEventId);

                // The screen is activated before any wait, and the listing checked below is read
                // from the active screen.
                systemEvents.Active = true;

                // The simulated rack started with the server: its event is listed, unacknowledged.
                Assert.True(Wait.For(() => systemEvents.Items.OfType<EventView>().Any(e => e.EventType == Resource.System && !e.Acknowledged)));
                // ActiveDevice is used right after this, so a connection and a device must be
                // there first.
                Assert.True(Wait.For(() => selector.IsConnected && selector.ActiveDevice != null));

                selector.ActiveDevice.Set(Resource.AcknowlegeEventLogRetrieve);

                // Items.Count > 0 keeps All from passing on an empty list.
                Assert.True(Wait.For(() => systemEvents.Items.Count > 0 && systemEvents.Items.OfType<EventView>().All(e => e.Acknowledged) && systemEvents.Count == 0));
            }
        }
    }
}
