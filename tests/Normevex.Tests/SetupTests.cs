/*
 * Runs the Setup screens' view models against real Store objects kept under the temp path. Each
 * test fills stores with records, builds a screen or view model, activates it, and then polls with
 * Wait.Until, because rows and store writes arrive asynchronously. Edits go through row objects.
 * The test confirms each edit either by the store's Updated event or by reading the record back.
 * Helpers build fresh password stores, make a device of a given connection type active, and create
 * a Read store after setting UI.Notifier if it is still null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using Autofac;
using Normevex.Client;
using Normevex.Client.ViewModels;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Normevex.Core.Wcf;
using Xunit;
using Module = Normevex.Core.Domain.Module;
using Record = Normevex.Core.Model.Record;

// The program keeps one device selector, one notifier and one store registry, which these
// tests set; they run one at a time so that no test sees another's.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Normevex.Tests
{
    /// <summary>
    /// The Setup application's screens over the real Store, as SetupModule joins them.
    /// </summary>
    public class SetupTests
    {
        /// <summary>
        /// Builds a TMM and a UMM module with one channel on each and a transducer on the UMM
        /// channel. It checks that three channel screens each show only the channels their filter
        /// passes, and that a scale-factor edit made through a row is written back to the store.
        /// </summary>
        [Fact]
        public void ChannelScreensShowTheStoredChannelsTheirFiltersPassAndAnEditReachesTheStore()
        {
            // The type is non-virtual, so the AllChannels filter passes both channels.
            var channelType = new ChannelType { IsVirtual = false };
            // This Post store is not kept after Add. Both channels point at channelType through
            // TypeId, and the AllChannels filter casts r.Channel.Meta to ChannelType and throws if
            // that is null. The test therefore depends on Meta resolving to this record.
            new Store(null, null, Stores.Post, Path.GetTempPath(), new List<Record> { new ChannelType() }).Add(channelType);
            // ProcessVariable and PhaseTrigger get no records, so the filters' IsNull checks on
            // them pass for both channels.
            var store = new Store(null, null, Stores.Read, Path.GetTempPath(),
                new List<Record> { new Module(), new Channel(), new Transducer(), new ProcessVariable(), new PhaseTrigger() });
            // TMM_TYPE_ID makes temperature pass the Temperature filter and fail DetailChannels;
            // the UMM below does the reverse.
            var tmm = new Module { TypeId = ConfigurationRetrieve.TMM_TYPE_ID, SlotNumberUI = 1 };
            var umm = new Module { TypeId = ConfigurationRetrieve.UMM_TYPE_ID, SlotNumberUI = 3 };
            var temperature = new Channel { ModuleId = tmm.Id, TypeId = channelType.Id, Number = 1 };
            var vibration = new Channel { ModuleId = umm.Id, TypeId = channelType.Id, Number = 1 };
            // Only the vibration channel gets a transducer, which DetailChannels requires. The
            // value 200 is later replaced by 100, so the write can be told apart.
            var probe = new Transducer { ChannelId = vibration.Id, ScaleFactor = 200 };
            store.AddMany(new Record[] { tmm, umm, temperature, vibration, probe });
            var updated = new List<Record>();
            // Collects every record the store reports as updated. The lock is needed because this
            // handler and the polling below can run at the same time.
            store.Updated += records => { lock (updated) updated.AddRange(records); };

            // The Temperature and DetailChannels filters of SetupModule.
            var temperatures = new ChannelSetupModel("Temperature", store, null, null,
                r => ConfigurationRetrieve.IsModuleOfTypeTMM(r.Module.TypeId) && r.ProcessVariable.IsNull(), false);
            var details = new ChannelSetupModel("DetailChannels", store, null, null,
                r => !ConfigurationRetrieve.IsModuleOfTypeTMM(r.Module.TypeId) && r.ProcessVariable.IsNull() && r.PhaseTrigger.IsNull() && r.Transducer.IsNotNull() && r.Transducer.TypeId != TransducerType.NotApplicableTransducerType, false);
            // Both channels are non-virtual, so this screen should end with two rows.
            var all = new ChannelSetupModel("AllChannels", store, null, null, r => !(r.Channel.Meta as ChannelType).IsVirtual, false);
            // Counts are awaited after activation rather than read at once, since rows arrive
            // asynchronously.
            temperatures.Active = true;
            details.Active = true;
            all.Active = true;

            // Temperature is on the TMM with no process variable, so Temperature shows 1 row.
            // Vibration is off the TMM, has a transducer and has neither a process variable nor a
            // phase trigger, so DetailChannels shows 1. Both channels are non-virtual, so
            // AllChannels shows 2.
            Wait.Until(() => temperatures.Items.Count == 1 && details.Items.Count == 1 && all.Items.Count == 2);
            // Assert.Same checks that the row holds the stored instance itself, not a copy.
            Assert.Same(temperature, ((ChannelRecordView)temperatures.Items.Single()).Channel);
            var row = (ChannelRecordView)details.Items.Single();
            Assert.Same(vibration, row.Channel);
            // The row also joins the channel's module, reached through the channel's ModuleId.
            Assert.Same(umm, row.Module);

            // The edit goes only through the row's Transducer; the store is never called directly.
            row.Transducer.ScaleFactor = 100;

            // Seeing probe in Updated means the store has taken the edit before the value is read
            // back.
            Wait.Until(() => { lock (updated) return updated.Contains(probe); });
            Assert.Equal(100, store.Single<Transducer>(probe.Id).ScaleFactor);
        }

        /// <summary>
        /// Picks a transducer template and then a channel template on the single AllChannels row.
        /// Each pick must apply once and change only the working store. The channel pick must
        /// rebuild the child transducer from the template while the channel keeps its own number
        /// and name.
        /// </summary>
        [Fact]
        public void PickingATransducerTemplateOrAChannelTemplateMakesItsBranchAgainFromItOnceAndLeavesTheTemplateStoreAsItWas()
        {
            var channelType = new ChannelType { IsVirtual = false };
            // ScaleFactor 7, against the probe's 200, shows when the template's values have been
            // applied.
            var template = new Transducer { ScaleFactor = 7 };
            // The channel template's number and name differ from the working channel's, so the
            // test can see they are not copied.
            var housing = new Channel { TypeId = channelType.Id, Number = 0, Name = "Vibration, bearing housing" };
            // The value 9 marks the transducer that should appear under the working channel after
            // the channel pick.
            var housingProbe = new Transducer { ChannelId = housing.Id, ScaleFactor = 9 };
            // The template store also receives the channel type that the AllChannels filter reads
            // as Meta.
            var templates = new Store(null, null, Stores.Post, Path.GetTempPath(), new List<Record> { new ChannelType(), new Channel(), new Transducer() });
            templates.AddMany(new Record[] { channelType, template, housing, housingProbe });
            var store = new Store(null, null, Stores.Read, Path.GetTempPath(), new List<Record> { new Module(), new Channel(), new Transducer() });
            var module = new Module { TypeId = ConfigurationRetrieve.UMM_TYPE_ID, SlotNumberUI = 3 };
            var channel = new Channel { ModuleId = module.Id, TypeId = channelType.Id, Number = 1, Name = "Pump outboard DE" };
            var probe = new Transducer { ChannelId = channel.Id, ScaleFactor = 200 };
            store.AddMany(new Record[] { module, channel, probe });
            var picks = 0;
            // Counting TemplateId notifications shows whether applying the template set TemplateId
            // again. Interlocked guards the count in case the event comes from another thread.
            probe.PropertyChanged += (s, e) => { if (e.PropertyName == "TemplateId") Interlocked.Increment(ref picks); };
            // The AllChannels screen of SetupModule, over the template store.
            var screen = new ChannelSetupModel("AllChannels", store, templates, null, r => !(r.Channel.Meta as ChannelType).IsVirtual, false);
            screen.Active = true;
            // One UMM channel of a non-virtual type gives exactly one row.
            Wait.Until(() => screen.Items.Count == 1);

            // What the transducer template combo of the row does.
            ((ChannelRecordView)screen.Items.Single()).Transducer.TemplateId = template.Id;

            // The probe keeps its identity and only its values are overwritten, so 200 becomes 7
            // on the same object.
            Wait.Until(() => probe.ScaleFactor == 7);
            // Wait.For reports whether the condition came true within its wait; false means
            // TemplateId changed at most once.
            Assert.False(Wait.For(() => picks > 1, 1), "the pick applied itself again");
            // The updated probe still belongs to the working store rather than the template store.
            Assert.Same(store, probe.Store);
            // Comparing every template record by Id shows the pick neither added to nor removed
            // from the template store.
            Assert.Equal(new Record[] { channelType, template, housing, housingProbe }.OrderBy(r => r.Id), templates.All(new Record()).OrderBy(r => r.Id));

            // The channel template combo: the branch comes from the template, the channel keeps its own values.
            var channelPicks = 0;
            // The same single-application count, now on the channel.
            channel.PropertyChanged += (s, e) => { if (e.PropertyName == "TemplateId") Interlocked.Increment(ref channelPicks); };
            ((ChannelRecordView)screen.Items.Single()).Channel.TemplateId = housing.Id;

            // The new transducer is found by ChannelId with the housing probe's ScaleFactor 9,
            // because it is a new record rather than the old probe.
            Wait.Until(() => store.All(new Transducer()).Any(t => t.ChannelId == channel.Id && t.ScaleFactor == 9));
            Assert.False(Wait.For(() => channelPicks > 1, 1), "the channel pick applied itself again");
            // Number 1 and the name stay the working channel's, not the housing's 0 and its name,
            // while TemplateId keeps the pick.
            Assert.Equal(new object[] { 1, "Pump outboard DE", housing.Id }, new object[] { channel.Number, channel.Name, channel.TemplateId });
            // The old probe's Id is gone, so the branch was replaced rather than edited in place.
            Assert.DoesNotContain(store.All(new Transducer()), t => t.Id == probe.Id);
        }

        /// <summary>
        /// Writes a module and a bearing as two SafeEx01 writes into one stream and reads them back
        /// in order, with the bearing's ModuleId intact. A Data reader must throw on the same
        /// bytes, while a MetFile reader called with false reads both records.
        /// </summary>
        [Fact]
        public void ASetupFileReadsBackAsItsRecordsAndAReaderOfAnotherKindRefusesIt()
        {
            var module = new Module { TypeId = ConfigurationRetrieve.SAM_TYPE_ID, SlotNumberUI = 2 };
            var bearing = new Bearing { Name = "Drive end", ModuleId = module.Id };
            var file = new MemoryStream();
            var setup = new MetFile(MetFileType.SafeEx01);
            // The second write follows the first on the same stream, so the records come back as
            // module, then bearing.
            setup.ToStream(file, new List<Record> { module }.ToStream());
            setup.ToStream(file, new List<Record> { bearing }.ToStream());

            // Each read rewinds first, since the writes and any earlier Validate leave Position
            // past the start.
            file.Position = 0;
            var records = setup.Validate(file).ToObjects<Record>();
            Assert.Equal(new[] { module.Id, bearing.Id }, records.Select(r => r.Id));
            Assert.Equal(module.Id, ((Bearing)records[1]).ModuleId);

            file.Position = 0;
            // Data is another file kind, so validating SafeEx01 content with it raises
            // InvalidDataException.
            Assert.Throws<InvalidDataException>(() => new MetFile(MetFileType.Data).Validate(file));
            file.Position = 0;
            // With MetFile and false as the second argument, Validate accepts the same bytes and
            // both records come back.
            Assert.Equal(2, new MetFile(MetFileType.MetFile).Validate(file, false).ToObjects<Record>().Count);
        }

        /// <summary>
        /// Shows only the bearings the screen's filter passes. A name edit must reach the store,
        /// and the saved bearing must carry the slot-two SAM's Id as ModuleId even though none was
        /// set on it.
        /// </summary>
        [Fact]
        public void BearingsScreenShowsTheStoredBearingsItsFilterPassesAndAnEditReachesTheStore()
        {
            var store = ReadStore();
            var sam = new Module { TypeId = ConfigurationRetrieve.SAM_TYPE_ID, SlotNumberUI = 2 };
            // No ModuleId is set here; the final assertion expects the SAM's Id after the edit.
            var shown = new Bearing { Name = "Drive end" };
            // The filter drops bearings named Spare, leaving one row.
            var hidden = new Bearing { Name = "Spare" };
            store.AddMany(new Record[] { sam, shown, hidden });
            var updated = new List<Record>();
            store.Updated += records => { lock (updated) updated.AddRange(records); };

            var screen = new BearingSetupModel("Bearings", store, null, b => b.Bearing.Name != "Spare");
            screen.Active = true;

            Wait.Until(() => screen.Items.Count == 1);
            var row = (BearingRecordView)screen.Items.Single();
            Assert.Same(shown, row.Bearing);

            row.Bearing.Name = "Non-drive end";

            // The Updated list is read under its lock; finding shown in it means the rename was
            // written.
            Wait.Until(() => { lock (updated) return updated.Contains(shown); });
            Assert.Equal("Non-drive end", store.Single<Bearing>(shown.Id).Name);
            // The SAM sits in slot 2, and the edit gives the bearing that module's Id.
            Assert.Equal(sam.Id, store.Single<Bearing>(shown.Id).ModuleId);
        }

        /// <summary>
        /// When the only SAM is in slot 3, editing a bearing's FirstChannelId must leave its
        /// existing ModuleId, a random Guid, unchanged.
        /// </summary>
        [Fact]
        public void BearingEditKeepsItsModuleWhenNoSamIsInSlotTwo()
        {
            var store = ReadStore();
            var previous = Guid.NewGuid();
            var bearing = new Bearing { Name = "Thrust", ModuleId = previous };
            // Slot 3 instead of 2 is what separates this from the previous test, where slot 2
            // links the bearing to the SAM.
            store.AddMany(new Record[] { new Module { TypeId = ConfigurationRetrieve.SAM_TYPE_ID, SlotNumberUI = 3 }, bearing });
            var screen = new BearingSetupModel("Bearings", store, null, null);
            screen.Active = true;
            Wait.Until(() => screen.Items.Count == 1);

            ((BearingRecordView)screen.Items.Single()).Bearing.FirstChannelId = Guid.NewGuid();

            // A non-empty FirstChannelId in the store shows the edit has been saved.
            Wait.Until(() => store.Single<Bearing>(bearing.Id).FirstChannelId != Guid.Empty);
            // The pause gives any later write to ModuleId time to land before the assertion.
            Thread.Sleep(100);
            Assert.Equal(previous, store.Single<Bearing>(bearing.Id).ModuleId);
        }

        /// <summary>
        /// Runs the single row of the bearing add menu. The new bearing must have no channels, no
        /// module and the string-table default name.
        /// </summary>
        [Fact]
        public void AddBearingAddsAnUnlinkedBearingToTheStore()
        {
            var store = ReadStore();
            var add = new BearingAddViewModel(store, null);
            // The add menu must offer exactly one row, or Single throws.
            var row = (HierarchicalRecordView)add.Items.Single();

            // The command takes the row itself as its parameter.
            row.SelectAddableMeasurement.Execute(row);

            Wait.Until(() => store.All(new Bearing()).Any());
            var bearing = store.All(new Bearing()).Single();
            Assert.Equal(Guid.Empty, bearing.FirstChannelId);
            Assert.Equal(Guid.Empty, bearing.SecondChannelId);
            Assert.Equal(Guid.Empty, bearing.ModuleId);
            // The expected name is looked up through StringTable by the model's id, so the test
            // follows whatever text that id holds.
            Assert.Equal(StringTable.Get(BearingAddViewModel.BearingNameId), bearing.Name);
        }

        /// <summary>
        /// Adds a dependent ForAnyXY input block and an And operator block through the relay add
        /// menu. Both must take the Id of the module returned by the third constructor argument.
        /// </summary>
        [Fact]
        public void AddRelayBlocksAreLinkedToTheSelectedModule()
        {
            var store = ReadStore();
            var module = new Module { TypeId = ConfigurationRetrieve.SAM_TYPE_ID, SlotNumberUI = 2 };
            store.Add(module);
            // The third argument returns the SAM, which the blocks should take as ModuleId; r =>
            // true passes every record.
            var add = new RelayAddViewModel(store, r => true, () => module, new ValidationService(store, ValidationIn.ConfigStore));

            add.ForAnyXYPairDependentInputBlock.Execute(null);
            add.AllBlock.Execute(null);

            Wait.Until(() => store.All(new InputBlock()).Any() && store.All(new OperatorBlock()).Any());
            var input = store.All(new InputBlock()).Single();
            Assert.Equal(module.Id, input.ModuleId);
            Assert.Equal(BlockInput.Source, input.InputType);
            // The input block reads the whole rack as its source, with the ForAnyXY operation and
            // Dependent set, as the command name says.
            Assert.Equal(Tag.TheRack, input.Source);
            Assert.Equal(InputOperator.ForAnyXY, input.Operation);
            Assert.True(input.Dependent);
            var and = store.All(new OperatorBlock()).Single();
            Assert.Equal(module.Id, and.ModuleId);
            Assert.Equal(BlockOperator.And, and.Operator);
            // Waiting for UI.IsBusy to clear keeps work still running from this test out of the
            // next one, since tests share UI state.
            Wait.Until(() => !UI.IsBusy);
        }

        /// <summary>
        /// With simulated phase-trigger channels 1, 2 and 4 under the SAM, the add must create
        /// channel 3. The new channel must be parented to the SAM and given the simulated
        /// phase-trigger type and template.
        /// </summary>
        [Fact]
        public void SimulatedPhaseTriggerAddTakesTheFirstFreeNumberUnderTheSam()
        {
            var store = ReadStore();
            new Store(null, null, Stores.FileStore, Path.GetTempPath(), new List<Record> { new Channel() });
            var sam = new Module { TypeId = ConfigurationRetrieve.SAM_TYPE_ID, SlotNumberUI = 2 };
            store.Add(sam);
            // Numbers 1, 2 and 4 leave 3 as the first free number. An add that took the number
            // after the highest would give 5, and Single below would throw.
            foreach (var number in new[] { 1, 2, 4 })
            {
                store.Add(new Channel { TemplateId = SimulatedPhaseTriggerAddViewModel.SimulatedPhaseTriggerTemplateId, Number = number, ModuleId = sam.Id });
            }
            var add = new SimulatedPhaseTriggerAddViewModel(store, null);
            var row = (HierarchicalRecordView)add.Items.Single();

            row.SelectAddableMeasurement.Execute(row);

            // This is read straight after Execute with no wait, so the add is expected to be
            // stored synchronously.
            var added = store.All(new Channel()).Single(c => c.Number == 3);
            // The new channel is checked through ParentId, while the seeded channels set ModuleId.
            Assert.Equal(sam.Id, added.ParentId);
            Assert.Equal(Channel.SimulatedPhaseTriggerChannelType, added.TypeId);
            Assert.Equal(SimulatedPhaseTriggerAddViewModel.SimulatedPhaseTriggerTemplateId, added.TemplateId);
        }

        /// <summary>
        /// On a direct connection the command stays disabled until a password is marked changed,
        /// and it refuses a blank configuration password.
        /// </summary>
        [Fact]
        public void SetPasswordsNeedsAChangeAndRefusesABlankAdministratorPasswordOnADirectConnection()
        {
            var security = Security();
            SelectDevice(ConnectionType.Direct, security);
            var model = new SetPasswordsViewModel(security, null, ReadStore(), ReadStore(), ReadStore());

            // Nothing is marked changed yet, so there is nothing to set.
            Assert.False(model.SetPasswordsCommand.CanExecute(null));

            model.ChangeConfigPassword = true;
            // A blank password on a direct connection still leaves the command disabled.
            model.ConfigPassword = string.Empty;
            Assert.False(model.SetPasswordsCommand.CanExecute(null));

            // Any non-blank text enables it.
            model.ConfigPassword = "secret";
            Assert.True(model.SetPasswordsCommand.CanExecute(null));
        }

        /// <summary>
        /// On a tunnel connection a blank configuration password is allowed through to the prompt
        /// that follows.
        /// </summary>
        [Fact]
        public void SetPasswordsLetsABlankAdministratorPasswordThroughToItsPromptOffADirectConnection()
        {
            var security = Security();
            // Tunnel is the only difference from the previous test.
            SelectDevice(ConnectionType.Tunnel, security);
            var model = new SetPasswordsViewModel(security, null, ReadStore(), ReadStore(), ReadStore())
            {
                ChangeConfigPassword = true,
                ConfigPassword = string.Empty
            };

            Assert.True(model.SetPasswordsCommand.CanExecute(null));
        }

        /// <summary>
        /// Sets a view-only password with a device active, then again after clearing ActiveDevice.
        /// The security manager must hold each new value.
        /// </summary>
        [Fact]
        public void SetPasswordsAppliesAChangedViewOnlyPasswordWithOrWithoutAnActiveDevice()
        {
            var security = Security();
            SelectDevice(ConnectionType.Direct, security);
            var model = new SetPasswordsViewModel(security, null, ReadStore(), ReadStore(), ReadStore())
            {
                ChangeViewOnlyPassword = true,
                ViewOnlyPassword = "viewer"
            };

            model.SetPasswordsCommand.Execute(null);

            // The value is read back from the SecurityManager, not from the model.
            Assert.Equal("viewer", security.GetPassword(PasswordType.View));

            // The command lets it run with no device active.
            DeviceSelector.Selector.ActiveDevice = null;
            // The model is reused; only the password text changes.
            model.ViewOnlyPassword = "reader";
            Assert.True(model.SetPasswordsCommand.CanExecute(null));
            model.SetPasswordsCommand.Execute(null);

            Assert.Equal("reader", security.GetPassword(PasswordType.View));
        }

        /// <summary>
        /// Filter text on the AllChannels screen keeps only channels whose values match, without
        /// regard to case, and empty text brings every channel back.
        /// </summary>
        [Fact]
        public void TheFilterTextNarrowsTheShownChannelScreenAtOnceByItsChannelsValuesAndNoTextShowsAllAgain()
        {
            var channelType = new ChannelType { IsVirtual = false };
            // As in the first test, the channel type goes into a Post store so that the
            // AllChannels filter's cast of Meta finds it.
            new Store(null, null, Stores.Post, Path.GetTempPath(), new List<Record> { new ChannelType() }).Add(channelType);
            var store = ReadStore();
            var module = new Module { TypeId = ConfigurationRetrieve.UMM_TYPE_ID, SlotNumberUI = 3 };
            var inboard = new Channel { ModuleId = module.Id, TypeId = channelType.Id, Number = 1, Name = "Pump inboard" };
            var outboard = new Channel { ModuleId = module.Id, TypeId = channelType.Id, Number = 2, Name = "Pump outboard" };
            store.AddMany(new Record[] { module, inboard, outboard });
            // The AllChannels screen of SetupModule, shown.
            var screen = new ChannelSetupModel("AllChannels", store, null, null, r => !(r.Channel.Meta as ChannelType).IsVirtual, false) { FilteringActive = true };
            screen.Active = true;
            // Both channels pass before any text is applied.
            Wait.Until(() => screen.Items.Count == 2);

            // Upper-case OUTBOARD still matches Pump outboard, so matching ignores case. Pump
            // inboard does not contain outboard and drops out.
            TextFilter.Apply(new IFilterable[] { screen }, "OUTBOARD");

            Wait.Until(() => screen.Items.Count == 1);
            Assert.Same(outboard, ((ChannelRecordView)screen.Items.Single()).Channel);

            // Empty text lifts the narrowing.
            TextFilter.Apply(new IFilterable[] { screen }, string.Empty);

            Wait.Until(() => screen.Items.Count == 2);
        }

        /// <summary>
        /// Builds the bearings screen from SetupModule's own registrations. It then applies filter
        /// text to every resolved IFilterable, as the application's filter box does, and checks the
        /// screen narrows to Fan end.
        /// </summary>
        [Fact]
        public void TheFilterTextNarrowsTheBearingsScreen()
        {
            var store = ReadStore();
            var fan = new Bearing { Name = "Fan end" };
            store.AddMany(new Record[] { fan, new Bearing { Name = "Motor end" } });
            var builder = new ContainerBuilder();
            // The store, keyed as Stores.Read, and the validation engine are the only services the
            // container gets before the bearings' registrations run.
            builder.RegisterInstance(store).Keyed<IStore>(Stores.Read);
            builder.Register(c => new ValidationService(store, ValidationIn.ConfigStore)).As<IValidationEngine>();
            // The bearings' registrations of SetupModule: Mono cannot compile the module's Load,
            // which names the WPF windows, but they are a method of their own that names none.
            typeof(SetupModule).GetMethod("RegisterBearings", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { builder });
            using (var container = builder.Build())
            {
                // The layout named Bearings holds a single screen, which is the one activated and
                // filtered.
                var layout = (LayoutViewModel)container.Resolve<IEnumerable<ViewModel>>().Single(v => v.NameId == "Bearings");
                var screen = layout.Layouts.Single();
                screen.Active = true;
                Wait.Until(() => screen.Items.Count == 2);

                // What the application's filter box does with the filterables it is given.
                TextFilter.Apply(container.Resolve<IEnumerable<IFilterable>>(), "Fan");

                // Fan matches only Fan end, leaving one row; that requires the screen to be among
                // the resolved filterables.
                Wait.Until(() => screen.Items.Count == 1);
                Assert.Same(fan, ((BearingRecordView)screen.Items.Single()).Bearing);
            }
        }

        /// <summary>
        /// Stores the configuration password secret and connects a direct device. A change on the
        /// rack must then be allowed only for the exact password typed at the prompt, not a wrongly
        /// cased one or a cancelled prompt.
        /// </summary>
        [Fact]
        public void AChangeOnTheRackTakesTheConfigurationPasswordTypedAtThePromptAndNotAWrongOneOrACancel()
        {
            var security = Security();
            security.SetPasswords(new[] { Tuple.Create(PasswordType.Configuration, "secret") }, false);
            SelectDevice(ConnectionType.Direct, security);
            DeviceSelector.Selector.IsConnected = true;

            Assert.True(security.UserMayChangeResource(Resource.ServerPasswordsSet, new PasswordEntry { Password = "secret" }));
            // Secret differs only in case and is refused, so the comparison is case-sensitive.
            Assert.False(security.UserMayChangeResource(Resource.ServerPasswordsSet, new PasswordEntry { Password = "Secret" }));
            // The right password is still refused when Cancel is set.
            Assert.False(security.UserMayChangeResource(Resource.ServerPasswordsSet, new PasswordEntry { Password = "secret", Cancel = true }));
        }

        /// <summary>
        /// The layout's selected part must be the relay screen itself. Its add menu must have seven
        /// rows, each with a select command.
        /// </summary>
        [WindowsFact("System.Windows.Visibility")]
        public void TheRelayScreensAddMenuIsTheOneTheApplicationsAddButtonReads()
        {
            var relays = new RelayViewModel("AllRelays", ReadStore(), null, null, true);
            // The Relays layout of SetupModule; the application's CurrentAddable reads the add menu
            // of the layout part chosen as a ViewModel.
            var layout = new LayoutViewModel(false) { NameId = "Relays", Layouts = new List<ViewModel> { relays } };
            // Selected is read only after the layout is activated.
            layout.Active = true;

            var menu = layout.Selected.Addable;

            Assert.Same(relays.Addable, menu);
            Assert.Equal(7, menu.Items.Count);
            Assert.All(menu.Items, row => Assert.NotNull(((HierarchicalRecordView)row).SelectAddableMeasurement));
        }

        /// <summary>
        /// Builds the Channel truth table, which has rows, a visible grid and a hidden last column.
        /// It then rebuilds the same model for the OR operator, which has no rows, a hidden grid
        /// and a name in the Table form.
        /// </summary>
        [WindowsFact("System.Windows.Visibility")]
        public void TruthTableShowsAGridForAnInputBlockAndOnlyHelpForAnOperatorBlock()
        {
            var table = new TruthTableViewModel();

            table.BuildTable(TruthTableViewModel.Channel);
            Assert.Equal("Alert/Danger", table.Items[0].Item2);
            Assert.Equal(System.Windows.Visibility.Visible, table.GridVisibility);
            Assert.Equal(System.Windows.Visibility.Collapsed, table.ShowLastColumn);

            // The same model is rebuilt, so the Channel rows must be cleared.
            table.BuildTable(TruthTableViewModel.OrOperatorBlockTableName);
            Assert.Empty(table.Items);
            Assert.Equal(System.Windows.Visibility.Collapsed, table.GridVisibility);
            Assert.Equal(Table(TruthTableViewModel.OrOperatorBlockTableName), table.TableName);
        }

        /// <summary>
        /// Each block kind, chosen by input type, operation, Dependent and NotOKVotesTrue or by
        /// operator, must open the truth table named for it when its help command runs.
        /// </summary>
        [WindowsFact("System.Windows.Visibility")]
        public void RelayBlockHelpOpensTheTruthTableOfTheBlocksKind()
        {
            // The two dependent ForAnyXY cases differ only in NotOKVotesTrue, which selects
            // between the voting-true and not-voting-true tables.
            var cases = new List<Tuple<Record, string>>
            {
                Tuple.Create<Record, string>(new InputBlock { InputType = BlockInput.Channel, Operation = InputOperator.ForAll }, TruthTableViewModel.Channel),
                Tuple.Create<Record, string>(new InputBlock { InputType = BlockInput.Source, Operation = InputOperator.ForAll }, TruthTableViewModel.ForAll),
                Tuple.Create<Record, string>(new InputBlock { InputType = BlockInput.Source, Operation = InputOperator.ForAny }, TruthTableViewModel.ForAnyTableName),
                Tuple.Create<Record, string>(new InputBlock { InputType = BlockInput.Source, Operation = InputOperator.ForAnyXY }, TruthTableViewModel.AnyXYPairTableName),
                Tuple.Create<Record, string>(new InputBlock { InputType = BlockInput.Source, Operation = InputOperator.ForAnyXY, Dependent = true, NotOKVotesTrue = true }, TruthTableViewModel.AnyXYPairDependent_NotOKVotingTrueTableName),
                Tuple.Create<Record, string>(new InputBlock { InputType = BlockInput.Source, Operation = InputOperator.ForAnyXY, Dependent = true }, TruthTableViewModel.AnyXYPairDependent_NotOKNotVotingTrueTableName),
                Tuple.Create<Record, string>(new InputBlock { InputType = BlockInput.Source, Operation = InputOperator.ForAnyXYAlertDanger }, TruthTableViewModel.AnyXYPairAlertAndDanger3oo4TableName),
                Tuple.Create<Record, string>(new OperatorBlock { Operator = BlockOperator.And }, TruthTableViewModel.AndOperatorBlockTableName),
                Tuple.Create<Record, string>(new OperatorBlock { Operator = BlockOperator.Or }, TruthTableViewModel.OrOperatorBlockTableName)
            };
            foreach (var block in cases)
            {
                // A fresh screen per case keeps one block's table from being read for another.
                var relays = new RelayScreen(ReadStore());
                // Attach hooks the screen's change notification onto the block and returns the
                // block's help command.
                var help = relays.Attach(block.Item1);

                help.Execute(null);

                // Either the plain translation or the Table form is accepted; the previous test
                // shows a help-only table using the Table form.
                Assert.Contains(relays.TruthTable.TableName, new[] { block.Item2.Translate(), Table(block.Item2) });
            }
        }

        /// <summary>
        /// With 19 operator blocks plus 5 relationships the add command stays allowed. One more
        /// input block makes 20 blocks and it is refused, so only blocks count toward the limit.
        /// </summary>
        [WindowsFact("System.Windows.Visibility")]
        public void RelayLogicTakesBlocksUntilTwentyWhateverItsLinks()
        {
            var module = new Module();
            // EditItems is awaited after a module is selected and then replaced wholesale.
            var relays = new RelayScreen(ReadStore()) { Selected = module };
            Wait.Until(() => relays.EditItems != null);
            // This sequence is lazy, so each enumeration builds new records; only their count and
            // kinds matter here.
            var blocks = Enumerable.Range(0, 19).Select(i => (Record)new OperatorBlock { ModuleId = module.Id })
                .Concat(Enumerable.Range(0, 5).Select(i => (Record)new Relationship()));
            relays.EditItems = new System.Collections.ObjectModel.ObservableCollection<Record>(blocks);
            Assert.True(relays.Addable.AllBlock.CanExecute(null));

            relays.EditItems = new System.Collections.ObjectModel.ObservableCollection<Record>(blocks.Concat(new[] { new InputBlock() }));
            Assert.False(relays.Addable.AllBlock.CanExecute(null));
        }

        /// <summary>
        /// Turns a table id into the text a help-only truth table shows: the translation with each
        /// &lt;br/&gt; replaced by a line break.
        /// </summary>
        private static string Table(string tableId)
        {
            return tableId.Translate().Replace("<br/>", Environment.NewLine);
        }

        /// <summary>
        /// The relays screen of SetupModule, with its blocks' help and truth table in reach.
        /// </summary>
        private class RelayScreen : RelayViewModel
        {
            public RelayScreen(IStore store)
                : base("AllRelays", store, null, null, true)
            {
            }

            /// <summary>
            /// Reads RelayViewModel's non-public truthTableModel field by reflection. If that field
            /// were renamed, GetField would return null and GetValue would throw
            /// NullReferenceException.
            /// </summary>
            public TruthTableViewModel TruthTable
            {
                get { return (TruthTableViewModel)typeof(RelayViewModel).GetField("truthTableModel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(this); }
            }

            /// <summary>
            /// Calls the protected AttachChangeNotification, which this subclass reaches. It
            /// returns OpenBlockHelp of an input block, or otherwise of an operator block; any
            /// other record kind fails the cast.
            /// </summary>
            public System.Windows.Input.ICommand Attach(Record block)
            {
                AttachChangeNotification(block);
                var input = block as InputBlock;
                return input != null ? input.OpenBlockHelp : ((OperatorBlock)block).OpenBlockHelp;
            }
        }

        /// <summary>
        /// Both password stores are named with a fresh Guid in N format on each call, so a test
        /// starts without passwords saved by another. The second store also holds devices.
        /// </summary>
        private static SecurityManager Security()
        {
            return new SecurityManager(new Store(null, null, "RackPasswords" + Guid.NewGuid().ToString("N"), Path.GetTempPath(), new List<Record> { new PasswordRecord() }),
                                       new Store(null, null, "Passwords" + Guid.NewGuid().ToString("N"), Path.GetTempPath(), new List<Record> { new PasswordRecord(), new Device() }));
        }

        /// <summary>
        /// Makes a device of the given connection type in slot 1 active through a new
        /// DeviceSelector. The selector is not returned, so tests reach it through
        /// DeviceSelector.Selector.
        /// </summary>
        private static void SelectDevice(ConnectionType connectionType, SecurityManager security)
        {
            var events = new DeviceServiceEvents();
            // The duplex factory takes its endpoint from the configuration entry named
            // DeviceService, and events receives the callbacks.
            var channel = new ChannelWrapper<IDeviceService>(new DuplexChannelFactory<IDeviceService>(new InstanceContext(events), "DeviceService"), events, new IdlePoller());
            var selector = new DeviceSelector(channel, new Store(null, null, "Devices" + Guid.NewGuid().ToString("N"), Path.GetTempPath(), new List<Record> { new Device() }), events, security);
            selector.ActiveDevice = new Device { ConnectionType = connectionType, SlotNumber = 1 };
        }

        /// <summary>
        /// Sets UI.Notifier only when none exists yet, then returns a new Read store for modules,
        /// bearings, channels and both block kinds; each call gives a distinct store object.
        /// </summary>
        private static Store ReadStore()
        {
            if (UI.Notifier == null)
            {
                UI.Notifier = new Notifier();
            }
            return new Store(null, null, Stores.Read, Path.GetTempPath(), new List<Record> { new Module(), new Bearing(), new Channel(), new InputBlock(), new OperatorBlock() });
        }

        /// <summary>
        /// Loads SetupModule as the program does. The Properties pane of the pane layout must be
        /// the very instance found among the resolved IFilterable services.
        /// </summary>
        [WindowsFact("System.Windows.Window")]
        public void TheApplicationFiltersThePropertiesPaneThatThePaneLayoutShows()
        {
            var store = ReadStore();
            var builder = new ContainerBuilder();
            builder.RegisterInstance(store).Keyed<IStore>(Stores.Read);
            // One store serves as both the Read and the Post store.
            builder.RegisterInstance(store).Keyed<IStore>(Stores.Post);
            builder.Register(c => new ValidationService(store, ValidationIn.ConfigStore)).As<IValidationEngine>();
            // SetupModule as the program loads it; the filterables and the pane layout are what
            // the application's registration resolves.
            builder.RegisterModule(new SetupModule(false) { LoadApp = false });
            using (var container = builder.Build())
            {
                var properties = container.Resolve<PaneLayoutViewModel>().Layouts.Single(v => v.NameId == "Properties");

                // ReferenceEquals requires the same object, so the container must hand out one
                // shared pane.
                Assert.Contains(container.Resolve<IEnumerable<IFilterable>>(), f => ReferenceEquals(f, properties));
            }
        }

        /// <summary>
        /// Links an input to two measurements of the same type in turn from the associations pane.
        /// Each must get its own relationship to the source, and the type's own input relationship
        /// must keep the type as parent.
        /// </summary>
        [Fact]
        public void PickingAnInputForTwoMeasurementsOfOneTypeLinksEachAndLeavesTheTypesInputAsItWas()
        {
            // Sets the notifier as ReadStore does; ReadStore is not used because its kinds lack
            // Measurement and Relationship.
            if (UI.Notifier == null)
            {
                UI.Notifier = new Notifier();
            }
            var type = new MeasurementType { IsAddable = true };
            // This relationship must still have the type as parent at the end.
            var input = new Relationship { ParentId = type.Id, RelationshipType = RelationshipTypes.TMM2Measurement };
            new Store(null, null, Stores.Post, Path.GetTempPath(), new List<Record> { new MeasurementType(), new Relationship() }).AddMany(new Record[] { type, input });
            var store = new Store(null, null, Stores.Read, Path.GetTempPath(), new List<Record> { new Module(), new Channel(), new Measurement(), new Relationship() });
            var tmm = new Module { TypeId = ConfigurationRetrieve.TMM_TYPE_ID, SlotNumberUI = 1 };
            var channel = new Channel { ModuleId = tmm.Id, Number = 1 };
            var first = new Measurement { ChannelId = channel.Id, TypeId = type.Id };
            var second = new Measurement { ChannelId = channel.Id, TypeId = type.Id };
            // This measurement has no type; both links should point to it as the child.
            var source = new Measurement { ChannelId = channel.Id };
            store.AddMany(new Record[] { tmm, channel, first, second, source });
            // Views are keyed by Id so the pane can be pointed at each measurement's view.
            var views = store.All(new MeasurementRecordView()).ToDictionary(v => v.Id);
            var associations = new AssociationRelationshipsViewModel(store, "AddableRelationshipViewModel", new ValidationService(store, ValidationIn.ConfigStore));
            // The side panes of SetupModule, showing the measurement the user chooses.
            var panes = new PaneLayoutViewModel(store) { Layouts = new List<ViewModel> { associations }, Current = views[first.Id] };
            panes.Active = true;
            // The pane offers one association, the type's single input.
            Wait.Until(() => associations.AvailableAssociations.Count == 1);
            associations.AvailableAssociations.Single().Selected = source.Id;

            // The second measurement has the same type, so the pane must offer the same single
            // input again.
            panes.Current = views[second.Id];
            Wait.Until(() => associations.AvailableAssociations.Count == 1);
            associations.AvailableAssociations.Single().Selected = source.Id;

            // Sorting puts the first measurement's link first, so the check does not depend on
            // store order.
            var links = store.All(new Relationship()).OrderBy(r => r.ParentId == first.Id ? 0 : 1).ToList();
            Assert.Equal(new[] { first.Id, second.Id }, links.Select(r => r.ParentId));
            Assert.All(links, r => Assert.Equal(source.Id, r.ChildId));
            // The picks made new relationships rather than reparenting the type's input.
            Assert.Equal(type.Id, input.ParentId);
        }

    }
}
