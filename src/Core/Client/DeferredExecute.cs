using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Normevex.Core.Extensions;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Gathers records that change often (a block dragged across a diagram) and hands them to its
    /// action once, when no new record has come for the delay, or at once on Flush. A record
    /// added twice is handed over once.
    /// </summary>
    public class DeferredExecute : IDisposable
    {
        private readonly Action<IEnumerable<Record>> action;
        private readonly int delay;
        private readonly List<Record> pending = new List<Record>();
        private readonly object locker = new object();
        private readonly Timer timer;

        public DeferredExecute(Action<IEnumerable<Record>> action, int delay)
        {
            this.action = action;
            this.delay = delay;
            timer = new Timer(Elapsed, null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Queues the record and starts the delay again.
        /// </summary>
        public void Add(Record record)
        {
            lock (locker)
            {
                if (!pending.Contains(record))
                {
                    pending.Add(record);
                }
                timer.Change(delay, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Takes the record out of the queue, so that it is not handed over.
        /// </summary>
        public void Remove(Record record)
        {
            lock (locker)
            {
                pending.RemoveAll(r => ReferenceEquals(r, record) || r.Id == record.Id);
            }
        }

        /// <summary>
        /// Hands the queued records to the action now; nothing when none are queued.
        /// </summary>
        public void Flush()
        {
            List<Record> records;
            lock (locker)
            {
                timer.Change(Timeout.Infinite, Timeout.Infinite);
                records = pending.ToList();
                pending.Clear();
            }
            if (records.Count > 0)
            {
                action(records);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        private void Elapsed(object state)
        {
            try
            {
                Flush();
            }
            catch (Exception ex)
            {
                ex.Log("Deferred records not handed over");
            }
        }
    }
}
