/*
 * Builds a one-line status report on every tick of its own poller and logs it while LogDiagnostics
 * is set. Start hooks the store's Added, Updated, Deleted and NewDatabase events to counters
 * before it starts looping, so changes made before Start are never counted. The handlers and the
 * report share the counters and countedSince under one lock. GetDiagnosticData adds a section only
 * for what was supplied: store contents and counts when there is a store, data age when there is a
 * data timer, memory when asked for, and disk space on a front panel. OnInterval reports before it
 * resets, so each interval's counts are logged before they are cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Gathers the client's own figures every interval milliseconds: the records of the
    /// diagnostics store by type and the changes it has seen, the age of the last data, the
    /// memory left, and on a front panel the free disk space. The figures are logged at Info while
    /// LogDiagnostics is set. With clearOnInterval the change counts start again after each
    /// interval; otherwise they count from the start.
    /// </summary>
    public class Diagnostics : IInternalDiagnosticDataProvider, IClientService
    {
        /// <summary>
        /// Bytes per megabyte for the report's integer divisions, which truncate: 1,572,864 bytes
        /// shows as 1 MB.
        /// </summary>
        private const long MB = 1024 * 1024;
        private readonly IPoller poller;
        private readonly bool clearOnInterval;
        private readonly bool logAvailableMemory;
        private readonly bool isFrontPanel;
        private readonly IStore store;
        private readonly IDataTime dataTimer;
        /// <summary>
        /// Guards the four counters and countedSince, which both the store event handlers and the
        /// interval callback read or write.
        /// </summary>
        private readonly object counting = new object();
        private int added;
        private int updated;
        private int deleted;
        private int newDatabases;
        /// <summary>
        /// Start of the period the counters cover; with clearOnInterval it moves forward at each
        /// reset, otherwise it stays at construction time.
        /// </summary>
        private DateTime countedSince = DateTime.Now;

        public Diagnostics(int interval, bool logDiagnostics = false, bool clearOnInterval = false, bool logAvailableMemory = false,
                           IStore store = null, IDataTime dataTimer = null, bool isFrontPanel = false)
        {
            // Each instance builds its own poller, so its interval does not depend on any injected
            // poller.
            poller = new Poller(interval, "Diagnostics Poller");
            LogDiagnostics = logDiagnostics;
            this.clearOnInterval = clearOnInterval;
            this.logAvailableMemory = logAvailableMemory;
            this.store = store;
            this.dataTimer = dataTimer;
            this.isFrontPanel = isFrontPanel;
        }

        /// <summary>
        /// Separates the entries of the diagnostic text. Process-wide.
        /// </summary>
        public static string Delimiter { get; set; } = "; ";

        public bool LogDiagnostics { get; set; }

        public void Start()
        {
            if (store != null)
            {
                // Each handler enumerates the batch once to size it, so a batch of 3 records adds
                // 3; NewDatabase adds 1 per event.
                store.Added += records => Count(ref added, records.Count());
                store.Updated += records => Count(ref updated, records.Count());
                store.Deleted += records => Count(ref deleted, records.Count());
                store.NewDatabase += () => Count(ref newDatabases, 1);
            }
            // Looping begins only after the handlers are attached, so the first report already
            // sees any events raised from here on.
            poller.Loop(OnInterval);
        }

        public string GetDiagnosticData()
        {
            var entries = new List<string> { "Diagnostics at " + DateTime.Now.ToString("s") };
            if (store != null)
            {
                // The records are grouped by runtime type name and sorted ordinally, so two
                // Channel records and one Module record give "  Channel: 2" and then "  Module:
                // 1".
                var records = store.All(new Record()).ToList();
                entries.Add("Store " + store.Name + ": " + records.Count + " records");
                entries.AddRange(records.GroupBy(r => r.GetType().Name).OrderBy(g => g.Key, StringComparer.Ordinal).Select(g => "  " + g.Key + ": " + g.Count()));
                // The five figures are read under the lock, so a reset or an event cannot land
                // halfway through the line.
                lock (counting)
                {
                    entries.Add(string.Format("Since {0:T}: {1} added, {2} updated, {3} deleted, {4} new databases", countedSince, added, updated, deleted, newDatabases));
                }
            }
            if (dataTimer != null)
            {
                var last = dataTimer.LastDataTime;
                // DateTime.MinValue marks that nothing has arrived yet; otherwise the age is shown
                // with one decimal, so 12.04 seconds prints as "12.0".
                entries.Add(last == DateTime.MinValue ? "No data yet" : string.Format("Last data {0:0.0} s ago", (DateTime.Now - last).TotalSeconds));
            }
            if (logAvailableMemory)
            {
                // The Process handle is disposed as soon as the working set has been read.
                using (var process = Process.GetCurrentProcess())
                {
                    entries.Add("Working set " + process.WorkingSet64 / MB + " MB");
                }
                // AvailableMemory can return null, and the report then says the value is unknown
                // instead of failing.
                var available = AvailableMemory();
                entries.Add(available.HasValue ? "Available memory " + available.Value / MB + " MB" : "Available memory unknown");
            }
            if (isFrontPanel)
            {
                // The drive measured is the one holding the application's base directory, found
                // through its path root.
                var drive = new DriveInfo(Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory));
                entries.Add(string.Format("Drive {0}: {1} MB free of {2} MB", drive.Name, drive.AvailableFreeSpace / MB, drive.TotalSize / MB));
            }
            // With the default Delimiter, three entries a, b and c come out as "a; b; c".
            return string.Join(Delimiter, entries);
        }

        private void OnInterval()
        {
            var text = GetDiagnosticData();
            if (LogDiagnostics)
            {
                Log.AtInfo(text, "Diagnostics");
            }
            if (clearOnInterval)
            {
                lock (counting)
                {
                    // Zeroing the counters and moving countedSince together keeps the "Since" time
                    // matched to the counts.
                    added = updated = deleted = newDatabases = 0;
                    countedSince = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// The increment happens under the lock so that concurrent events never lose counts.
        /// </summary>
        private void Count(ref int counter, int count)
        {
            lock (counting)
            {
                counter += count;
            }
        }

        /// <summary>
        /// The physical memory free for use, in bytes: from the Memory performance counter on
        /// Windows, from /proc/meminfo elsewhere; null when neither can be read.
        /// </summary>
        private static long? AvailableMemory()
        {
            try
            {
                // Only Windows NT platforms read the performance counter; every other platform
                // falls through to /proc/meminfo.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    using (var counter = new PerformanceCounter("Memory", "Available Bytes", true))
                    {
                        // NextValue returns a float, which is cast to whole bytes.
                        return (long)counter.NextValue();
                    }
                }
                // For a line such as "MemAvailable:  123456 kB", only the digits are kept, giving
                // 123456 kB, which is returned as 126,418,944 bytes.
                var line = File.ReadLines("/proc/meminfo").FirstOrDefault(l => l.StartsWith("MemAvailable:", StringComparison.Ordinal));
                long kilobytes;
                if (line != null && long.TryParse(new string(line.Where(char.IsDigit).ToArray()), out kilobytes))
                {
                    return kilobytes * 1024;
                }
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is Win32Exception || ex is IOException || ex is UnauthorizedAccessException)
            {
                // Only these four exception types are caught and logged at Debug, and the method
                // then returns null; any other exception propagates to the caller.
                Log.AtDebug("Available memory not read: " + ex.Message);
            }
            return null;
        }
    }
}
