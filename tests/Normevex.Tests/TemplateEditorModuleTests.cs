using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autofac;
using Normevex.Client;
using Normevex.Client.ViewModels;
using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Xunit;
using Record = Normevex.Core.Model.Record;

namespace Normevex.Tests
{
    /// <summary>
    /// The catalogue that TemplateEditorModule builds. In its own file, because the module builds
    /// only once ConfigModule (whose CommonResources it reads) is in the client's build.
    /// </summary>
    public partial class TemplateEditorTests
    {
        [Fact]
        public void TheChannelEditorOfTheCatalogueListsTheDefaultChannelsTrainAndCaseTagsAgainstThatChannel()
        {
            var module = new TemplateEditorModule();
            var builder = new ContainerBuilder();
            var store = TemplateStore();
            builder.RegisterInstance(store).Keyed<IStore>(Stores.Domain);
            builder.RegisterInstance(TemplateStore(Stores.Recorder)).Keyed<IStore>(Stores.Recorder);
            builder.Register(c => new ValidationService(c.ResolveKeyed<IStore>(Stores.Domain), ValidationIn.Server)).As<IValidationEngine>();
            using (var container = builder.Build())
            {
                var editors = BuildCatalogue(module, container);
                var channels = (ViewModel<ChannelRecordView>)editors.Layouts.Single(v => v.NameId == "Channels");
                var defaults = channels.DefaultRecord;
                Assert.Equal(module.DefaultChannelId, defaults.Channel.Id);
                store.AddMany(new Record[] { defaults.Channel, defaults.Train, defaults.Case });

                channels.UseAsyncQuery = false;
                channels.Active = true;

                var row = (ChannelRecordView)channels.Items.Single();
                Assert.Equal(module.DefaultChannelId, row.Channel.Id);
                Assert.Equal(defaults.Train.Id, row.Train.Id);
                Assert.Equal(TagType.Train, row.Train.TagType);
                Assert.Equal(defaults.Case.Id, row.Case.Id);
                Assert.Equal(TagType.Case, row.Case.TagType);
            }
        }

        /// <summary>
        /// Runs the registration of TemplateEditorModule that builds the "Editors" catalogue. Mono
        /// cannot compile the module's Load, which names the WPF application and window types,
        /// but the catalogue's registration is a method of its own that needs none of them.
        /// </summary>
        private static LayoutViewModel BuildCatalogue(TemplateEditorModule module, IComponentContext context)
        {
            var registration = typeof(TemplateEditorModule)
                .GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(m => m.Name.StartsWith("<Load>", StringComparison.Ordinal) && Returns(m, typeof(LayoutViewModel)));
            return (LayoutViewModel)registration.Invoke(module, new object[] { context });
        }

        /// <summary>
        /// Whether the method returns the type; false for a method whose return type does not
        /// load here (the registrations of the WPF application and window).
        /// </summary>
        private static bool Returns(MethodInfo method, Type type)
        {
            try
            {
                return method.ReturnType == type;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
        }
    }
}
