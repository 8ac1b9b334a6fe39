/*
 * Tests the template editor's catalogue of editors and TemplateApplication's commands. The
 * catalogue is built by invoking TemplateEditorModule's "Editors" registration on a small
 * container made by CatalogueContainer. Every store is made by TemplateStore and supports the
 * template record types. The editors' queries are switched to synchronous, so Items can be read
 * right after an editor is made Active.
 */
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
    /// The template editor: the catalogue of editors that TemplateEditorModule builds, and the
    /// rules of TemplateApplication's commands.
    /// </summary>
    public class TemplateEditorTests
    {
        /// <summary>
        /// The default record of the channel editor bundles a channel, which carries the module's
        /// DefaultChannelId, with a Train tag and a Case tag. Once all three are stored, the editor
        /// joins them into one row.
        /// </summary>
        [Fact]
        public void TheChannelEditorOfTheCatalogueListsTheDefaultChannelsTrainAndCaseTagsAgainstThatChannel()
        {
            var module = new TemplateEditorModule();
            var store = TemplateStore();
            using (var container = CatalogueContainer(store))
            {
                var editors = BuildCatalogue(module, container);
                var channels = (ViewModel<ChannelRecordView>)editors.Layouts.Single(v => v.NameId == "Channels");
                var defaults = channels.DefaultRecord;
                Assert.Equal(module.DefaultChannelId, defaults.Channel.Id);
                store.AddMany(new Record[] { defaults.Channel, defaults.Train, defaults.Case });

                // The test reads Items straight after activation, relying on the query running on
                // this thread.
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

        [Fact]
        public void ARecordAddedFromAnEditorsDefaultReachesTheStoreOnItsFirstEditAndPassesThatEditorsFilter()
        {
            var store = TemplateStore();
            using (var container = CatalogueContainer(store))
            {
                var editors = BuildCatalogue(new TemplateEditorModule(), container);
                var associations = (ViewModel<RelationshipType>)editors.Layouts.Single(v => v.NameId == "AssociationRelationshipTypes");
                var others = (ViewModel<RelationshipType>)editors.Layouts.Single(v => v.NameId == "RelationshipTypes");
                associations.UseAsyncQuery = false;
                associations.Active = true;

                // As TemplateApplication's Add does for the editor shown.
                associations.AddHidden();
                var added = (RelationshipType)associations.Items.Single();
                Assert.Empty(store.All(new RelationshipType()));
                // This first edit makes the row be written to the store, which the test polls for.
                added.Name = "Coupled";

                Assert.True(Wait.For(() => store.All(new RelationshipType()).Any(), 10));
                var stored = store.All(new RelationshipType()).Single();
                Assert.Equal(added.Id, stored.Id);
                // The flag comes from the associations editor's default. It makes the record pass
                // that editor's filter after reactivation and fail the plain RelationshipTypes
                // editor's filter.
                Assert.True(stored.CanHaveRelationshipAssociation);
                // Deactivating and reactivating makes the editor query again, now from the store.
                associations.Active = false;
                associations.Active = true;
                Assert.Equal(new[] { added.Id }, associations.Items.Select(r => r.Id));
                others.UseAsyncQuery = false;
                others.Active = true;
                Assert.Empty(others.Items);
            }
        }

        [Fact]
        public void TheTransducerTypesEditorListsATransducerTypeThatTheTemplateStoreKeeps()
        {
            var store = TemplateStore();
            using (var container = CatalogueContainer(store))
            {
                var types = (ViewModel<TransducerType>)BuildCatalogue(new TemplateEditorModule(), container).Layouts.Single(v => v.NameId == "TransducerTypes");
                // A transducer type with one field set is added to the store. The editor must then
                // list it by Id.
                var type = new TransducerType { BarrierScaleFactorShift = 0.1 };
                store.Add(type);

                types.UseAsyncQuery = false;
                types.Active = true;

                Assert.Equal(new[] { type.Id }, types.Items.Select(r => r.Id));
            }
        }

        [Fact]
        public void AddInTheChannelsEditorStoresCopiesOfTheDefaultsChannelTrainAndCaseWhoseRowArrives()
        {
            var module = new TemplateEditorModule();
            var store = TemplateStore();
            using (var container = CatalogueContainer(store))
            {
                // Starts from an empty template store, so every record counted later comes from
                // the Add.
                var channels = (ViewModel<ChannelRecordView>)BuildCatalogue(module, container).Layouts.Single(v => v.NameId == "Channels");
                channels.UseAsyncQuery = false;
                channels.Active = true;

                // As TemplateApplication's Add does for the editor shown.
                channels.AddHidden();

                // The row arrives later than the add, hence the wait.
                Assert.True(Wait.For(() => channels.Items.Count == 1));
                var row = (ChannelRecordView)channels.Items.Single();
                Assert.NotEqual(module.DefaultChannelId, row.Channel.Id);
                Assert.Same(row.Channel, store.Single<Channel>(row.Id));
                Assert.NotEqual(channels.DefaultRecord.Train.Id, row.Train.Id);
                Assert.Equal(TagType.Train, row.Train.TagType);
                Assert.Equal(TagType.Case, row.Case.TagType);
                // Exactly three records: the copied channel and its two tags.
                Assert.Equal(3, store.All(new Record()).Count());
            }
        }

        /// <summary>
        /// Runs the registration of TemplateEditorModule that builds the "Editors" catalogue. Mono
        /// cannot compile the module's Load, which names the WPF application and window types,
        /// but the catalogue's registration is a method of its own that needs none of them.
        /// </summary>
        /// <summary>
        /// What the catalogue resolves: the templates store given, the recorder store and the
        /// validation engine.
        /// </summary>
        private static IContainer CatalogueContainer(Store store)
        {
            // The editors resolve the templates store under the Domain key.
            var builder = new ContainerBuilder();
            builder.RegisterInstance(store).Keyed<IStore>(Stores.Domain);
            builder.RegisterInstance(TemplateStore(Stores.Recorder)).Keyed<IStore>(Stores.Recorder);
            // Validation runs over the same Domain store.
            builder.Register(c => new ValidationService(c.ResolveKeyed<IStore>(Stores.Domain), ValidationIn.Server)).As<IValidationEngine>();
            return builder.Build();
        }

        private static LayoutViewModel BuildCatalogue(TemplateEditorModule module, IComponentContext context)
        {
            // Picks the single non-public instance method whose name begins with "<Load>" and
            // which returns LayoutViewModel, then invokes it with the container as its component
            // context. The result is the "Editors" catalogue that the module registers.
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
                // Reading ReturnType loads the assembly of the return type, and on a platform
                // without it this throws FileNotFoundException.
                return method.ReturnType == type;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
        }

        [Fact]
        public void GetFailedMapsChannelCodesToTheirErrorsAndOnlyOneToARackFailure()
        {
            // Channel codes: 0 means no error, 1 DC out, 2 AC noise, 3 both, and any other code,
            // such as 4, counts as no error.
            Assert.Equal(AutomatedTestResultChannel.NoError, 0u.GetFailed(typeof(AutomatedTestResultChannel)));
            Assert.Equal(AutomatedTestResultChannel.DClevelIsOut, 1u.GetFailed(typeof(AutomatedTestResultChannel)));
            Assert.Equal(AutomatedTestResultChannel.ACNoiselevelTooHigh, 2u.GetFailed(typeof(AutomatedTestResultChannel)));
            Assert.Equal(AutomatedTestResultChannel.BothDCAndACErrors, 3u.GetFailed(typeof(AutomatedTestResultChannel)));
            Assert.Equal(AutomatedTestResultChannel.NoError, 4u.GetFailed(typeof(AutomatedTestResultChannel)));
            // For the rack only 2 passes; 1 is a failure, as is any value paired with a type that
            // is neither result enum.
            Assert.Equal(AutomatedTestResultRack.Fail, 1u.GetFailed(typeof(AutomatedTestResultRack)));
            Assert.Equal(AutomatedTestResultRack.Pass, 2u.GetFailed(typeof(AutomatedTestResultRack)));
            Assert.Equal(AutomatedTestResultRack.Fail, 0u.GetFailed(typeof(string)));
        }

        /// <summary>
        /// WPF allows one Application in a process, and once it exists the UI helpers send their
        /// work to its thread; so one test makes it, checks the three commands on this thread,
        /// and shuts its dispatcher down, after which the other tests run inline again.
        /// </summary>
        [WindowsFact("System.Windows.Application")]
        public void DuplicateCopiesWithNewIdsAndFilterToSelectedAndClearFilterNarrowAndWidenTheEditors()
        {
            // Two relationship types and a unit. Every editor's filter accepts all records, so
            // only the commands narrow the lists.
            var store = TemplateStore();
            var pump = new RelationshipType { Name = "Pump" };
            var fan = new RelationshipType { Name = "Fan" };
            store.AddMany(new Record[] { pump, fan, new Unit() });
            var types = new ViewModel<RelationshipType>("RelationshipTypes", store, false, null, r => true) { UseAsyncQuery = false };
            var units = new ViewModel<Unit>("Units", store, false, null, r => true) { UseAsyncQuery = false };
            var editors = new LayoutViewModel(false) { NameId = "Editors", Layouts = new List<ViewModel> { types, units } };
            // Creating the application is what sends the UI helpers' work to its dispatcher; the
            // finally block undoes that.
            var application = new TemplateApplication(new string[0], null, new ViewModel[] { editors }, store, store, null, null);
            try
            {
                units.Active = true;
                // FilterToSelected uses the current grid item, here pump. It narrows the
                // relationship-type editor to pump and leaves the unit editor's single unit.
                UI.CurrentGridItem = pump;
                application.FilterToSelected.Execute(null);
                Assert.Equal(new[] { pump.Id }, types.Items.Select(r => r.Id));
                Assert.Single(units.Items);

                // Duplicate copies pump under a new Id with "Copy" appended to its name and leaves
                // the original unchanged. The filtered editor then lists only the copy.
                application.Duplicate.Execute(null);
                var copy = store.All(new RelationshipType()).Single(r => r.Name == "PumpCopy");
                Assert.NotEqual(pump.Id, copy.Id);
                Assert.Equal("Pump", store.Single<RelationshipType>(pump.Id).Name);
                Assert.Equal(new[] { copy.Id }, types.Items.Select(r => r.Id));

                // ClearFilter deactivates every editor. When reactivated, the types editor lists
                // pump, fan and the copy: three.
                application.ClearFilter.Execute(null);
                Assert.False(types.Active);
                Assert.False(units.Active);
                types.Active = true;
                Assert.Equal(3, types.Items.Count);
            }
            finally
            {
                // CurrentGridItem is static, so it is cleared for later tests.
                UI.CurrentGridItem = null;
                application.Dispatcher.InvokeShutdown();
            }
        }

        private static Store TemplateStore(string name = Stores.Domain)
        {
            // UI.Notifier is static and shared across tests, so it is set only if no test has set
            // it yet.
            if (UI.Notifier == null)
            {
                UI.Notifier = new Notifier();
            }
            // Every store built here keeps the template record types and lives in the temp folder
            // with no repository.
            return new Store(null, null, name, Path.GetTempPath(), Normevex.Core.Model.Meta.Metadata.SupportedTemplateRecordTypes);
        }
    }
}
