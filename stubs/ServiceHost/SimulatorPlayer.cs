// Stand-in for the server program that commands the racks: not the real server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Normevex.Core;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.StandIn
{
    /// <summary>
    /// Plays a simulator file (a .met file: its header, then records) as the simulated rack. The
    /// file's records other than values become the rack's configuration (the repository's
    /// "Diagnostics" store); its values (Data) become the device's values one time stamp at a
    /// time, in the order of their time stamps: each after the time that separated it from the one
    /// before in the file divided by the speed, and after the last the first again, as far apart
    /// as the first two.
    /// </summary>
    public class SimulatorPlayer
    {
        private readonly RepositoryService repository;
        private readonly RepositoryService memory;
        private CancellationTokenSource playing;

        public SimulatorPlayer(RepositoryService repository, RepositoryService memory)
        {
            this.repository = repository;
            this.memory = memory;
        }

        /// <summary>
        /// The records of the simulator file; throws when it cannot be read as a .met file.
        /// </summary>
        public static List<Record> Read(string file)
        {
            using (var stream = File.OpenRead(file))
            {
                return new MetFile(MetFileType.SIM).Validate(stream, false).ToObjects<Record>();
            }
        }

        /// <summary>
        /// Stops what played, makes the records the rack's configuration and its first values, and
        /// plays the rest of the values from now on.
        /// </summary>
        public void Play(List<Record> records, int speed)
        {
            Stop();
            var values = records.OfType<Data>().ToList();
            repository.Send(Stores.Diagnostics, RecordSerializer.ToBytes(records.Except(values).ToList()));
            var times = values.GroupBy(d => d.TimeStamp).OrderBy(g => g.Key).Select(g => g.ToList()).ToList();
            lock (memory)
            {
                memory.Send(DeviceService.DataStore, RecordSerializer.ToBytes(new List<Record>()));
            }
            if (times.Count == 0)
            {
                return;
            }
            Show(times[0], CancellationToken.None);
            if (times.Count > 1)
            {
                var stop = new CancellationTokenSource();
                playing = stop;
                // A thread of its own: the pool's threads may all wait on clients that went away.
                new Thread(() => Loop(times, Math.Max(speed, 1), stop.Token)) { IsBackground = true, Name = "Simulator player" }.Start();
            }
        }

        public void Stop()
        {
            var stopped = Interlocked.Exchange(ref playing, null);
            if (stopped != null)
            {
                stopped.Cancel();
            }
        }

        private void Loop(List<List<Data>> times, int speed, CancellationToken stop)
        {
            // The time before each time stamp's values; the first comes again after the last as
            // far apart as the first two.
            var gaps = times.Select((values, i) => i == 0 ? TimeSpan.Zero : values[0].TimeStamp - times[i - 1][0].TimeStamp).ToList();
            gaps[0] = gaps[1];
            for (var next = 1; !stop.WaitHandle.WaitOne(TimeSpan.FromTicks(gaps[next].Ticks / speed)); next = (next + 1) % times.Count)
            {
                Show(times[next], stop);
            }
        }

        /// <summary>
        /// The device's values take those given (by Id), stamped with the time now.
        /// </summary>
        private void Show(List<Data> values, CancellationToken stop)
        {
            lock (memory)
            {
                if (stop.IsCancellationRequested)
                {
                    return;
                }
                var records = RecordSerializer.FromBytes(memory.Retrieve(DeviceService.DataStore));
                foreach (var value in values)
                {
                    records.RemoveAll(r => r.Id == value.Id);
                    var shown = value.Clone<Data>();
                    shown.TimeStamp = DateTime.Now;
                    records.Add(shown);
                }
                memory.Send(DeviceService.DataStore, RecordSerializer.ToBytes(records));
            }
        }
    }
}
