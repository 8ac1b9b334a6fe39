using System;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using Normevex.Core.Interfaces;
using Setpoint.Core.Interfaces;

namespace Normevex.Core.Wcf
{
    /// <summary>
    /// Hosts one service instance of this program for others to call, with the endpoints that the
    /// program's App.config gives the service type (a &lt;service&gt; element named after
    /// TService). TService must be marked InstanceContextMode.Single, since the one instance
    /// answers every call.
    /// </summary>
    public class SelfHostingWcfService<TContract, TService> : IHostedService, IDisposable where TService : class, TContract
    {
        private readonly object locker = new object();
        private readonly TService service;
        private ServiceHost host;

        public SelfHostingWcfService(TService service)
        {
            if (service == null) throw new ArgumentNullException("service");
            this.service = service;
        }

        private bool IsOpen
        {
            get
            {
                var current = host;
                return current != null && current.State == CommunicationState.Opened;
            }
        }

        /// <summary>
        /// Opens the endpoints. An address already in use (under Mono a SocketException) is logged,
        /// not thrown: the program runs on without being reachable there. A configuration without
        /// an endpoint for TContract throws.
        /// </summary>
        public void Open()
        {
            lock (locker)
            {
                if (IsOpen) return;
                host = new ServiceHost(service);
                var endpoints = host.Description.Endpoints.Where(e => e.Contract.ContractType == typeof(TContract)).ToList();
                if (endpoints.Count == 0)
                {
                    host = null;
                    throw new InvalidOperationException("The configuration has no endpoint of " + typeof(TContract).FullName + " for " + typeof(TService).FullName + ".");
                }
                try
                {
                    host.Open();
                    Log.AtInfo("Hosting " + typeof(TContract).Name + " at " + string.Join(", ", endpoints.Select(e => e.Address.Uri)));
                }
                catch (Exception ex) when (ex is CommunicationException || ex is SocketException)
                {
                    host.Abort();
                    host = null;
                    Log.AtError("Cannot host " + typeof(TContract).Name + ": " + ex.Message);
                }
            }
        }

        public void Close()
        {
            lock (locker)
            {
                if (host == null) return;
                try
                {
                    host.Close(TimeSpan.FromSeconds(2));
                }
                catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException)
                {
                    host.Abort();
                }
                host = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
