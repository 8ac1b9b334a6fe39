using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
    /// The template editor: the catalogue of editors that TemplateEditorModule builds
    /// (TemplateEditorModuleTests.cs), and the rules of TemplateApplication's commands.
    /// </summary>
    public partial class TemplateEditorTests
    {
        [Fact]
        public void GetFailedMapsChannelCodesToTheirErrorsAndOnlyOneToARackFailure()
        {
            Assert.Equal(AutomatedTestResultChannel.NoError, 0u.GetFailed(typeof(AutomatedTestResultChannel)));
            Assert.Equal(AutomatedTestResultChannel.DClevelIsOut, 1u.GetFailed(typeof(AutomatedTestResultChannel)));
            Assert.Equal(AutomatedTestResultChannel.ACNoiselevelTooHigh, 2u.GetFailed(typeof(AutomatedTestResultChannel)));
            Assert.Equal(AutomatedTestResultChannel.BothDCAndACErrors, 3u.GetFailed(typeof(AutomatedTestResultChannel)));
            Assert.Equal(AutomatedTestResultChannel.NoError, 4u.GetFailed(typeof(AutomatedTestResultChannel)));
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
            var store = TemplateStore();
            var pump = new RelationshipType { Name = "Pump" };
            var fan = new RelationshipType { Name = "Fan" };
            store.AddMany(new Record[] { pump, fan, new Unit() });
            var types = new ViewModel<RelationshipType>("RelationshipTypes", store, false, null, r => true) { UseAsyncQuery = false };
            var units = new ViewModel<Unit>("Units", store, false, null, r => true) { UseAsyncQuery = false };
            var editors = new LayoutViewModel(false) { NameId = "Editors", Layouts = new List<ViewModel> { types, units } };
            var application = new TemplateApplication(new string[0], null, new ViewModel[] { editors }, store, store, null, null);
            try
            {
                units.Active = true;
                UI.CurrentGridItem = pump;
                application.FilterToSelected.Execute(null);
                Assert.Equal(new[] { pump.Id }, types.Items.Select(r => r.Id));
                Assert.Single(units.Items);

                application.Duplicate.Execute(null);
                var copy = store.All(new RelationshipType()).Single(r => r.Name == "PumpCopy");
                Assert.NotEqual(pump.Id, copy.Id);
                Assert.Equal("Pump", store.Single<RelationshipType>(pump.Id).Name);
                Assert.Equal(new[] { copy.Id }, types.Items.Select(r => r.Id));

                application.ClearFilter.Execute(null);
                Assert.False(types.Active);
                Assert.False(units.Active);
                types.Active = true;
                Assert.Equal(3, types.Items.Count);
            }
            finally
            {
                UI.CurrentGridItem = null;
                application.Dispatcher.InvokeShutdown();
            }
        }

        private static Store TemplateStore(string name = Stores.Domain)
        {
            if (UI.Notifier == null)
            {
                UI.Notifier = new Notifier();
            }
            return new Store(null, null, name, Path.GetTempPath(), Normevex.Core.Model.Meta.Metadata.SupportedTemplateRecordTypes);
        }
    }
}
