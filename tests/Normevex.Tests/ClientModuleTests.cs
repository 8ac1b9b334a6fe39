/*
 * Builds an Autofac container from ClientModule and checks what it registers. The first test
 * checks that the setpoint store is one shared instance and keeps added records, and that the
 * "Middle" poller's rate is 7000. The second test checks that only the setup-application flag
 * registers a configuration store.
 */
using System.Linq;
using Autofac;
using Normevex.Client;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Xunit;

namespace Normevex.Tests
{
    public class ClientModuleTests
    {
        [Fact]
        public void TheContainerHandsOutOneSetpointStoreThatKeepsWhatIsAdded()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new ClientModule());
            using (var container = builder.Build())
            {
                var store = container.ResolveKeyed<IStore>(Stores.Setpoint);
                var template = new Template();

                store.Add(template);

                // Resolving the store again gives the same instance, which the test then reads
                // back from.
                Assert.Same(store, container.ResolveKeyed<IStore>(Stores.Setpoint));
                // Single fails unless exactly one Template is in the store.
                Assert.Equal(template.Id, store.All(new Template()).Single().Id);
                Assert.Equal(7000, container.ResolveNamed<IPoller>("Middle").Rate);
            }
        }

        [Fact]
        public void TheConfigurationStoreExistsOnlyInTheSetupApplication()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new ClientModule());
            using (var container = builder.Build())
            {
                // With the default arguments, no Configuration store is registered.
                Assert.False(container.IsRegisteredWithKey<IStore>(Stores.Configuration));
            }
            builder = new ContainerBuilder();
            builder.RegisterModule(new ClientModule(isSetupApplication: true));
            using (var container = builder.Build())
            {
                Assert.True(container.IsRegisteredWithKey<IStore>(Stores.Configuration));
            }
        }
    }
}
