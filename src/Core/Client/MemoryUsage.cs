using System;
using System.Diagnostics;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Logs the memory of this process at Info, once at start and then every rate milliseconds,
    /// on a poller of its own.
    /// </summary>
    public class MemoryUsage : IClientService
    {
        private const long MB = 1024 * 1024;
        private readonly IPoller poller;

        public MemoryUsage(int rate)
        {
            poller = new Poller(rate, "Memory Usage Poller");
        }

        public void Start()
        {
            poller.Loop(LogUsage);
        }

        private static void LogUsage()
        {
            using (var process = Process.GetCurrentProcess())
            {
                Log.AtInfo(string.Format("working set {0} MB (peak {1} MB), private {2} MB, managed heap {3} MB",
                    process.WorkingSet64 / MB, process.PeakWorkingSet64 / MB, process.PrivateMemorySize64 / MB, GC.GetTotalMemory(false) / MB), "MemoryUsage");
            }
        }
    }
}
