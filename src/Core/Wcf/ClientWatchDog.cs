using System;
using System.ServiceModel;
using System.Threading;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Wcf
{
    /// <summary>
    /// The watchdog that this program hosts (through SelfHostingWcfService) for the other side to
    /// call: each IsAlive call is a heartbeat. On each pass of its poller it checks the time since
    /// the last heartbeat and logs when the other side falls silent past the timeout, and again
    /// when it is heard from once more.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ClientWatchDog : IService
    {
        private readonly int timeout;
        private long lastHeartbeat;
        private bool silent;

        /// <summary>
        /// The timeout is in milliseconds; the wait starts now, as if a heartbeat had come.
        /// </summary>
        public ClientWatchDog(int timeout, IPoller poller)
        {
            this.timeout = timeout;
            lastHeartbeat = DateTime.UtcNow.Ticks;
            poller.Loop(Watch);
        }

        public bool IsAlive()
        {
            Interlocked.Exchange(ref lastHeartbeat, DateTime.UtcNow.Ticks);
            return true;
        }

        private long Silence()
        {
            return (DateTime.UtcNow.Ticks - Interlocked.Read(ref lastHeartbeat)) / TimeSpan.TicksPerMillisecond;
        }

        private void Watch()
        {
            var silence = Silence();
            if (silence > timeout && !silent)
            {
                silent = true;
                Log.AtError("Watchdog: the other side has not been heard from for " + silence + " ms (timeout " + timeout + " ms)");
            }
            else if (silence <= timeout && silent)
            {
                silent = false;
                Log.AtInfo("Watchdog: the other side is heard from again");
            }
        }
    }
}
