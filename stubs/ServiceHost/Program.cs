// Stand-in for the server program that commands the racks: not the real server.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using Normevex.Core;
using Normevex.Core.Cache;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Events;
using Normevex.Core.Interfaces;
using Normevex.Core.Repository;
using Normevex.Core.Wcf;
using Setpoint.Core.Interfaces;

namespace Normevex.StandIn
{
    /// <summary>
    /// Hosts the client's contracts on the addresses of App.config, on localhost, until Ctrl+C:
    /// repositories in memory, the cache, the event collection, one simulated device, and the
    /// watchdogs both ways.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The name under which the simulated rack of SimulatedRack runs from start.
        /// </summary>
        public const string SimulatedRackName = "Simulated rack";

        public static void Main()
        {
            Trace.Listeners.Add(new ConsoleTraceListener());
            Trace.AutoFlush = true;
            // Mono's listener takes one connection at a time, each on a thread of the pool, which
            // the calls and callbacks of many clients can keep busy: with threads at hand from the
            // start, a client's channel opens within its open timeout on a busy machine.
            ThreadPool.SetMinThreads(64, 64);

            var repository = new RepositoryService();
            var memory = new MemoryRepositoryService();
            var cache = new CacheService();
            var events = new EventCollectionService(cache, memory);
            var device = new DeviceService(repository, memory, events);
            repository.Access = new RemoteAccess(repository, memory);
            SimulatedRack.Seed(repository, memory);
            StandardTemplates.Seed(repository);
            device.Run(SimulatedRackName);
            var watchDogPoller = new Poller(500, "Watchdog poller");
            var hosts = new List<IHostedService>
            {
                new SelfHostingWcfService<IRepositoryService, RepositoryService>(repository),
                new SelfHostingWcfService<IRepositoryService, MemoryRepositoryService>(memory),
                new SelfHostingWcfService<IDeviceService, DeviceService>(device),
                new SelfHostingWcfService<IEventCollectionService, EventCollectionService>(events),
                new SelfHostingWcfService<ICacheService, CacheService>(cache),
                new SelfHostingWcfService<IService, ClientWatchDog>(new ClientWatchDog(2000, watchDogPoller)),
            };
            hosts.ForEach(host => host.Open());

            // The heartbeat to the client's own watchdog: the wrapper calls IsAlive on each pass.
            using (new ChannelWrapper<IService>(new ChannelFactory<IService>("Client"), null, watchDogPoller))
            {
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                Log.AtInfo("Stand-in server running; Ctrl+C stops it");
                stop.WaitOne();
            }
            hosts.ForEach(host => host.Close());
            watchDogPoller.Dispose();
        }
    }
}
