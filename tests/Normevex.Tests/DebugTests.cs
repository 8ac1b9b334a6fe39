using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Autofac;
using Normevex.Client;
using Normevex.Client.Modules;
using Normevex.Client.ViewModels;
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Repository;
using Xunit;

namespace Normevex.Tests
{
    public class DebugTests : IClassFixture<StandInServer>
    {
        /// <summary>
        /// Send BFC writes the slot's records with protobuf-net's own Serializer; Device.SetStream,
        /// where they are sent, reads them back as records.
        /// </summary>
        [Fact]
        public void SendBFCsBytesReadBackAsTheRecordsSent()
        {
            var items = new List<Core.Model.Record> { new Core.Domain.Module { SlotNumber = 3 }, new Core.Domain.Channel() }.ToStream().ToObjects<Core.Model.Record>();
            var bigConfig = new List<Core.Model.Record>(items) { new Core.Domain.ProcessVariable { Id = Guid.NewGuid() } };

            var stream = new MemoryStream();
            ProtoBuf.Serializer.Serialize(stream, bigConfig);
            stream.Position = 0;
            var read = stream.ToObjects<Core.Model.Record>();

            Assert.Equal(bigConfig.Select(r => r.GetType()), read.Select(r => r.GetType()));
            Assert.Equal(bigConfig.Select(r => r.Id), read.Select(r => r.Id));
            Assert.Equal(3, ((Core.Domain.Module)read[0]).SlotNumber);
        }

        [Fact]
        public void ALoggedLineReachesTheDebugViewModelsLogSplitIntoTimeLevelAndMessage()
        {
            var before = Trace.Listeners.OfType<OutTraceListener>().ToList();
            var debug = new DebugViewModel();
            try
            {
                var marker = "debug test " + Guid.NewGuid();
                Log.AtWarning(marker);

                var watch = Stopwatch.StartNew();
                string[] row;
                while ((row = Rows(debug).FirstOrDefault(i => i[2].StartsWith(marker))) == null)
                {
                    Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "The logged line did not reach the debug log.");
                    Thread.Sleep(10);
                }
                Assert.Equal("Warning", row[1]);
                Assert.Equal(3, row.Length);

                // A line without the time and level fields is no log row.
                Trace.WriteLine("no fields " + marker);
                Thread.Sleep(200);
                Assert.DoesNotContain(Rows(debug), i => i.Any(f => f.StartsWith("no fields " + marker)));
            }
            finally
            {
                foreach (var listener in Trace.Listeners.OfType<OutTraceListener>().Except(before).ToList())
                {
                    Trace.Listeners.Remove(listener);
                }
            }
        }

        /// <summary>
        /// Debug --log against the stand-in's rack, whose first value is 12.5. DebugModule's Load
        /// names the WPF application and window, so its logging parts are registered as it
        /// registers them: the first commit's CSV logger, and the polled data that reaches it.
        /// </summary>
        [Fact]
        public void WithLogEachPollOfTheRackAddsItsValuesAsRowsToTheCsvFile()
        {
            var folder = Path.Combine(RepositoryService.ApplicationDataPath, "DataLogs");
            var before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            var builder = new ContainerBuilder();
            builder.RegisterModule(new ClientModule());
            builder.Register(c => new CSVDataLogger(c.Resolve<IActiveDisplayConfig>())).As<IClientService>();
            typeof(DebugModule).GetMethod("LoadLoggedData", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new DebugModule { UseLogging = true }, new object[] { builder });
            string file = null;
            try
            {
                using (var container = builder.Build())
                {
                    ConfigModule.StartServices(container);
                    Assert.True(Wait.For(() =>
                    {
                        file = Directory.GetFiles(folder).Except(before).SingleOrDefault();
                        return file != null && Lines(file).Length > 1;
                    }), "no row logged");
                }
                var lines = Lines(file);
                var value = Array.IndexOf(lines[0].Split(','), "Value");
                Assert.Contains(lines.Skip(1), l => l.Split(',')[value] == "12.5");
            }
            finally
            {
                if (file != null)
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// The lines of the CSV file; none while the logger is writing it.
        /// </summary>
        private static string[] Lines(string file)
        {
            try
            {
                return File.ReadAllLines(file);
            }
            catch (IOException)
            {
                return new string[0];
            }
        }

        /// <summary>
        /// The log's rows, read as the UI thread would, between the listener's additions.
        /// </summary>
        private static string[][] Rows(DebugViewModel debug)
        {
            string[][] rows = null;
            Normevex.Core.Client.UI.Update(() => rows = debug.Items.ToArray());
            return rows;
        }
    }
}
