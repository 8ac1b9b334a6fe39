/*
 * Unit tests of Store on its own. The two null arguments leave it without a server connection, and
 * it keeps its data in the temp folder. The list of record prototypes given to the constructor
 * decides which record types a store keeps. The tests cover the Added and Deleted events, dropping
 * unsupported types, replacing everything by Send, running transactions one after another, and
 * loading from a starting file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Model;
using Xunit;
using Record = Normevex.Core.Model.Record;

namespace Normevex.Tests
{
    public class StoreTests
    {
        /// <summary>
        /// Each argument is a prototype whose type the store accepts; records of any other type are
        /// dropped.
        /// </summary>
        private static Store NewStore(params Record[] supported)
        {
            return new Store(null, null, "Test", Path.GetTempPath(), supported.ToList());
        }

        [Fact]
        public void AddedRecordsAreRetrievedByTypeAndIdAndDeletedAgain()
        {
            var store = NewStore(new Channel(), new Measurement());
            var added = new List<Record>();
            var deleted = new List<Record>();
            // The handlers collect what each event reports, so the counts below show one event
            // entry per record.
            store.Added += records => added.AddRange(records);
            store.Deleted += records => deleted.AddRange(records);
            var channel = new Channel();
            var measurement = new Measurement();

            store.AddMany(new Record[] { channel, measurement });

            Assert.Equal(new[] { channel }, store.All(new Channel()));
            Assert.Same(measurement, store.Single<Measurement>(measurement.Id));
            // Adding a record also sets its Store to the store that holds it.
            Assert.Same(store, channel.Store);
            Assert.Equal(2, added.Count);

            store.Delete(channel);

            Assert.Empty(store.All(new Channel()));
            // Deleted reports only the channel; the measurement stays.
            Assert.Equal(new Record[] { channel }, deleted);
        }

        [Fact]
        public void RecordsOfUnsupportedTypesAreNotKept()
        {
            var store = NewStore(new Channel());

            // Relay is not among the supported types, so the store drops it without raising an
            // error.
            store.Add(new Relay());

            Assert.Empty(store.All(new Relay()));
        }

        [Fact]
        public void SendReplacesTheRecordsWithThoseOfTheStream()
        {
            var store = NewStore(new Channel());
            store.Add(new Channel());
            var sent = new Channel();
            var replaced = false;
            store.NewDatabase += () => replaced = true;
            var stream = new MemoryStream();
            RecordSerializer.Write(stream, new Record[] { sent });
            stream.Position = 0;

            // The channel added first is gone afterwards. Only the one from the stream remains,
            // and NewDatabase signals the replacement.
            store.Send(stream);

            Assert.True(replaced);
            Assert.Equal(sent.Id, store.All(new Channel()).Single().Id);
        }

        [Fact]
        public void TransactionsRunOneAfterTheOther()
        {
            var store = NewStore(new Channel());
            var order = new List<int>();

            // The first transaction is not awaited and sleeps 50 ms before it records 1.
            store.BeginTransaction(s => { System.Threading.Thread.Sleep(50); order.Add(1); });
            store.BeginTransaction(s => order.Add(2)).Wait();

            // Had the second transaction run at once, 2 would come before 1. The order shows that
            // it waited for the first to finish.
            Assert.Equal(new[] { 1, 2 }, order);
        }

        [Fact]
        public void AStoreWithAFileNameStartsFromThatFileWhenTheRepositoryHasNothing()
        {
            // A fresh folder, so that no earlier default.met can be found there.
            var folder = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            var saved = new Channel();
            using (var file = File.Create(Path.Combine(folder, "default.met")))
            {
                new MetFile(MetFileType.SafeEx01).ToStream(file, new Record[] { saved }.ToStream());
            }
            // The last argument names the file that the store starts from. With no repository,
            // Retrieve has nothing else to load.
            var store = new Store(null, null, "Test", folder, new List<Record> { new Channel() }, "default.met");

            store.Retrieve();

            Assert.Equal(saved.Id, store.All(new Channel()).Single().Id);
        }
    }
}
