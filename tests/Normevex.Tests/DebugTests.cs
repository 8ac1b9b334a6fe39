using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Normevex.Client;
using Normevex.Client.ViewModels;
using Normevex.Core;
using Xunit;

namespace Normevex.Tests
{
    public class DebugTests
    {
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
