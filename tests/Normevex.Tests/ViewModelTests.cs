/*
 * Exercises a view model over a record store: its filtering, its live following of added and
 * deleted records, and its change handlers. It also covers the UI helper, notifier and string
 * table when no application runs, and deleting a record view row along with its branch. Each test
 * builds a Store, either through NewStore or directly, with the record types it must hold, adds
 * records and observes the result. Wait.Until polls wherever work may finish on another thread.
 * CountUpdates subscribes to the store's Updated event so a test can tell whether a changed record
 * was written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Normevex.Core.Repository;
using Xunit;
using Record = Normevex.Core.Model.Record;

namespace Normevex.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void ActiveViewModelShowsOnlyTheRecordsItsFilterPasses()
        {
            var store = NewStore();
            store.AddMany(new Record[]
            {
                new Sensor { Name = "A", Slot = 1 },
                new Sensor { Name = "B", Slot = 2 },
                new Sensor { Name = "C", Slot = 3 },
                new PlaceHolder()
            });
            // The filter keeps slots above 1, so of A(1), B(2) and C(3) only B and C pass, and the
            // PlaceHolder is not a Sensor; Items stays empty until Active is set true, as the next
            // assert checks.
            var viewModel = new ViewModel<Sensor>("Sensors", store, false, null, s => s.Slot > 1);

            Assert.Empty(viewModel.Items);
            viewModel.Active = true;

            // UseAsyncQuery is left at its default here, so the test polls for both items and then
            // sorts the names, because their arrival order is not asserted.
            Wait.Until(() => viewModel.Items.Count == 2);
            Assert.Equal(new[] { "B", "C" }, viewModel.Items.Cast<Sensor>().Select(s => s.Name).OrderBy(n => n));
        }

        [Fact]
        public void ActiveViewModelFollowsTheRecordsAddedToItsStore()
        {
            var store = NewStore();
            store.Add(new Sensor { Name = "A", Slot = 2 });
            // With UseAsyncQuery false the one matching record is shown as soon as Active is set,
            // so Assert.Single needs no wait.
            var viewModel = new ViewModel<Sensor>("Sensors", store, false, null, s => s.Slot > 1) { UseAsyncQuery = false };
            viewModel.Active = true;
            Assert.Single(viewModel.Items);

            var added = new Sensor { Name = "B", Slot = 5 };
            store.Add(added);
            // Of the three records added, only B passes both the Sensor type and Slot > 1; the
            // Slot 0 sensor and the PlaceHolder stay out, so the count settles at 2 with B last.
            store.Add(new Sensor { Name = "Filtered out", Slot = 0 });
            store.Add(new PlaceHolder());

            Wait.Until(() => viewModel.Items.Count == 2);
            Assert.Same(added, viewModel.Items.Last());

            store.Delete(added);
            Wait.Until(() => viewModel.Items.Count == 1);

            // Once inactive, the view model empties Items and no longer follows the store, so a
            // later matching add stays unseen.
            viewModel.Active = false;
            store.Add(new Sensor { Name = "After", Slot = 9 });
            Assert.Empty(viewModel.Items);
        }

        [Fact]
        public void RegisteredChangeHandlerRunsWhenAPropertyOfAShownRecordChanges()
        {
            var store = NewStore();
            var sensor = new Sensor { Name = "A", Slot = 2 };
            store.Add(sensor);
            // The counter is subscribed before the view model exists, so any write-back the view
            // model causes is counted.
            var updates = CountUpdates(store);
            var viewModel = new ViewModel<Sensor>("Sensors", store, false, null, s => true) { UseAsyncQuery = false };
            var changes = new List<string>();
            // Handlers are registered by record type; returning true marks the change as handled.
            viewModel.RegisterChangeHandler(typeof(Sensor), (record, args) =>
            {
                Assert.Same(sensor, record);
                changes.Add(args.PropertyName);
                return true;
            });
            viewModel.Active = true;

            // The handler runs during the property set, since the assert follows with no wait.
            sensor.Name = "Renamed";

            Assert.Equal(new[] { "Name" }, changes);
            // The handler handled the change, so the record was not written back.
            Thread.Sleep(100);
            Assert.Equal(0, updates());

            // NotifyOnlyChange runs the action on the record without calling the registered
            // handler, so the list still holds only Name.
            viewModel.NotifyOnlyChange(sensor, () => sensor.Slot = 4);
            Assert.Equal(new[] { "Name" }, changes);

            // After deactivation the record's changes no longer reach the handler.
            viewModel.Active = false;
            sensor.Name = "Not followed";
            Assert.Equal(new[] { "Name" }, changes);
        }

        [Fact]
        public void AChangeThatNoHandlerHandlesIsWrittenBackToTheStore()
        {
            var store = NewStore();
            var sensor = new Sensor { Name = "A", Slot = 2 };
            store.Add(sensor);
            var updates = CountUpdates(store);
            var viewModel = new ViewModel<Sensor>("Sensors", store, false, null, s => true) { UseAsyncQuery = false };
            var handled = 0;
            // Returning false leaves the change unhandled, which sends the record to the store.
            viewModel.RegisterChangeHandler(typeof(Sensor), (record, args) => { handled++; return false; });
            viewModel.Active = true;

            sensor.Slot = 7;

            // Exactly one record is reported updated, and the store still returns the same
            // instance for its Id.
            Wait.Until(() => updates() == 1);
            Assert.Same(sensor, store.Single<Sensor>(sensor.Id));
            Assert.Equal(1, handled);
        }

        [Fact]
        public void ChangeHandlerOfAHeldRecordTypeRunsOnceForAChangeOfThatRecord()
        {
            var store = NewStore();
            var shared = new Sensor { Name = "Shared", Slot = 1 };
            // Both views hold the same Sensor instance, and the handler is registered for Sensor
            // even though the view model shows SensorView.
            store.AddMany(new Record[] { new SensorView { Sensor = shared }, new SensorView { Sensor = shared } });
            var viewModel = new ViewModel<SensorView>("Views", store, false, null, null) { UseAsyncQuery = false };
            var changes = 0;
            viewModel.RegisterChangeHandler(typeof(Sensor), (record, args) => { changes++; return true; });
            viewModel.Active = true;
            Assert.Equal(2, viewModel.Items.Count);

            // The shared sensor belongs to two shown views, yet one change runs the handler once,
            // not once per view.
            shared.Slot = 3;
            Assert.Equal(1, changes);

            // Wrapping the change in NotifyOnlyChange on the first view also keeps the handler of
            // the held sensor from running.
            viewModel.NotifyOnlyChange(viewModel.Items[0], () => shared.Slot = 4);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void WithoutAnApplicationUIRunsItsWorkInlineAndShowsNothing()
        {
            var ran = 0;
            // With no application both calls run the action before returning, so the count is 2 at
            // once.
            UI.Update(() => ran++);
            UI.BeginUpdate(() => ran++);
            Assert.Equal(2, ran);

            // Busy work that an earlier test started in the background ends first.
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // Waits up to ten seconds for IsBusy to clear, so the Busy and NotBusy pair starts
            // from idle.
            while (UI.IsBusy && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                System.Threading.Thread.Sleep(10);
            }
            // Busy returns a value that NotBusy takes back to clear the flag.
            var busy = UI.Busy(true);
            Assert.True(UI.IsBusy);
            UI.NotBusy(busy, true);
            Assert.False(UI.IsBusy);

            // Without an application the dialog and window calls show nothing and return null or
            // an empty string.
            Assert.Null(UI.ShowDialog<IStore>(new object()));
            Assert.Equal(string.Empty, UI.ShowOpenDialog("Filter", "Title"));
            Assert.Null(UI.GetWindow<IStore>());

            var failed = false;
            var after = false;
            // A faulting service task skips its UIUpdate continuation and runs OnException
            // instead; Wait blocks until the chain ends so both flags can be read.
            Task.Factory.StartService<int>(() => { throw new InvalidOperationException("test"); })
                .UIUpdate(value => after = true)
                .OnException(() => failed = true)
                .Wait();
            Assert.True(failed);
            Assert.False(after);

            var result = 0;
            // On success the UIUpdate continuation receives the task's result, here 42.
            Task.Factory.StartService(() => 42).UIUpdate(value => result = value).Wait();
            Assert.Equal(42, result);
        }

        [Fact]
        public void NotifierAndStringTableWorkWithoutAnApplication()
        {
            var notifier = new Notifier();
            Assert.NotNull(UI.Notifier);
            var raised = new List<string>();
            notifier.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            // NotifyUI stores the message in Notify and raises PropertyChanged for that property.
            notifier.NotifyUI("Saved");
            Assert.Equal("Saved", notifier.Notify);
            Assert.Contains("Notify", raised);

            // A key with no entry translates to itself.
            Assert.Equal("NoSuchKey", "NoSuchKey".Translate());
            var resolver = StringTable.Resolver;
            try
            {
                // The resolver is swapped for the test and restored in finally so later tests see
                // the previous one; a null from it falls back to the key, as "Other" shows.
                StringTable.Resolver = key => key == "Close" ? "Schliessen" : null;
                Assert.Equal("Schliessen", StringTable.Get("Close"));
                Assert.Equal("Other", "Other".Translate());
            }
            finally
            {
                StringTable.Resolver = resolver;
            }
        }

        /// <summary>
        /// The repository's store with no channel: it keeps the records in memory and raises its
        /// events at once.
        /// </summary>
        /// <summary>
        /// The Delete key and button (DataGridDeleter): a channel screen's row, a record view,
        /// deletes the channel it shows with its branch; where the view model deletes the root
        /// only, the record alone goes.
        /// </summary>
        [Fact]
        public void DeletingARecordViewRowDeletesTheStoredRecordsBranchAndItsTagsOrTheRootOnly()
        {
            // The store lists module, channel, transducer, measurement and tag types so it can
            // hold the whole branch under a channel.
            var store = new Store(null, null, "Deletes", Path.GetTempPath(), new List<Record> { new Module(), new Channel(), new Transducer(), new Measurement(), new Tag() });
            var module = new Module();
            var channel = new Channel { ModuleId = module.Id };
            var other = new Channel { ModuleId = module.Id };
            var transducer = new Transducer { ChannelId = channel.Id };
            var measurement = new Measurement { ChannelId = channel.Id };
            var otherMeasurement = new Measurement { ChannelId = other.Id };
            var train = new Tag { SourceId = channel.Id, TagType = TagType.Train };
            var otherTrain = new Tag { SourceId = other.Id, TagType = TagType.Train };
            store.AddMany(new Record[] { module, channel, other, transducer, measurement, otherMeasurement, train, otherTrain });
            // The row is the ChannelRecordView the store builds for channel, as a channel screen's
            // grid would hold it.
            var row = store.All(new ChannelRecordView()).Single(v => v.Id == channel.Id);

            // With false, the channel goes with its transducer, measurement and train tag, while
            // other, its measurement and its tag stay.
            DataGridDeleter.Delete(new List<Record> { row }, false);

            Wait.Until(() => store.All(new Channel()).Count() == 1);
            Assert.Empty(store.All(new Transducer()));
            Assert.Equal(new[] { otherMeasurement.Id }, store.All(new Measurement()).Select(m => m.Id));
            Assert.Equal(new[] { otherTrain.Id }, store.All(new Tag()).Select(t => t.Id));

            // With true, only the module itself is deleted; the remaining channel still exists
            // afterwards.
            DataGridDeleter.Delete(new List<Record> { module }, true);

            Wait.Until(() => !store.All(new Module()).Any());
            Assert.Equal(new[] { other.Id }, store.All(new Channel()).Select(c => c.Id));
        }

        private static Store NewStore()
        {
            // Each call gives a fresh store in the temp folder that knows Sensor, SensorView and
            // PlaceHolder records.
            return new Store(null, null, "Test", Path.GetTempPath(), new List<Record> { new Sensor(), new SensorView(), new PlaceHolder() });
        }

        /// <summary>
        /// Counts the records the store reports updated.
        /// </summary>
        private static Func<int> CountUpdates(IStore store)
        {
            var count = 0;
            // Interlocked guards the count against events raised on another thread; the total
            // counts records reported, not events.
            store.Updated += records => Interlocked.Add(ref count, records.Count());
            return () => count;
        }


        /// <summary>
        /// A record with two properties that raise PropertyChanged.
        /// </summary>
        public class Sensor : Record
        {
            private string name;
            private int slot;

            public string Name
            {
                get { return name; }
                // Set assigns the field and raises PropertyChanged, which is what the view model's
                // change handlers react to.
                set { Set(ref name, value); }
            }

            public int Slot
            {
                get { return slot; }
                set { Set(ref slot, value); }
            }
        }

        /// <summary>
        /// A record that shows another record, as a record view shows the records of a row.
        /// </summary>
        public class SensorView : Record
        {
            /// <summary>
            /// A plain auto-property that raises no change of its own; the held Sensor's changes
            /// still reach the view model, as the held-record test shows.
            /// </summary>
            public Sensor Sensor { get; set; }
        }
    }
}
