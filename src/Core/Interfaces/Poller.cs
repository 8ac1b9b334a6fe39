using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// Runs its actions one after the other on a background thread, then waits its rate in
    /// milliseconds before the next pass. With CompensateTime the wait is shortened by the time the
    /// pass took, so that passes start at a steady rate.
    /// </summary>
    public class Poller : IPoller, IDisposable
    {
        private readonly List<Action> actions = new List<Action>();
        private readonly object locker = new object();
        private Thread thread;
        private volatile bool stopped;

        public Poller(int rate, string name)
        {
            Rate = rate;
            Name = name;
        }

        public string Name { get; private set; }

        public int Rate { get; private set; }

        public bool CompensateTime { get; set; }

        public void Loop(Action action)
        {
            lock (locker)
            {
                actions.Add(action);
                if (thread == null)
                {
                    thread = new Thread(Run) { IsBackground = true, Name = Name };
                    thread.Start();
                }
            }
        }

        /// <summary>
        /// Runs one pass of every action now, on the caller's thread. An action that throws is
        /// logged and does not stop the others.
        /// </summary>
        public void Pass()
        {
            Action[] pass;
            lock (locker)
            {
                pass = actions.ToArray();
            }
            foreach (var action in pass)
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Log.AtError(Name + ": " + ex.Message);
                }
            }
        }

        public void Dispose()
        {
            stopped = true;
        }

        private void Run()
        {
            var watch = new Stopwatch();
            while (!stopped)
            {
                watch.Restart();
                Pass();
                var wait = CompensateTime ? Rate - (int)watch.ElapsedMilliseconds : Rate;
                if (wait > 0)
                {
                    Thread.Sleep(wait);
                }
            }
        }
    }
}
