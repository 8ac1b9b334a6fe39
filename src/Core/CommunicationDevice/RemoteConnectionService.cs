using System;
using System.Collections.Generic;
using System.ServiceModel;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Repository;
using Normevex.Core.Wcf;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// Connects to a remote rack through its repository service: a connection string is the
    /// address of that service (net.tcp://host:port/Repository). The rack admits the user by
    /// the password; then the client's channels are pointed at that host, so that the stores and
    /// the device selector work with the rack's server program, until Disconnect points them
    /// back. The rack is connected while its repository answers.
    /// </summary>
    public class RemoteConnectionService : IRemoteConnectionService, IFactory<IRemoteConnectionService>
    {
        private readonly object locker = new object();
        private readonly IEnumerable<IChannelWrapper> channels;
        private string connected;
        private string error = string.Empty;

        public RemoteConnectionService(IEnumerable<IChannelWrapper> channels)
        {
            this.channels = channels;
        }

        public IRemoteConnectionService Get()
        {
            return this;
        }

        public bool Connect(string connectionString, string domain, string userName, string password, bool isReadOnly)
        {
            string failure;
            var admitted = Answers(connectionString, service => service.LogOn(userName, password, isReadOnly),
                                   "The rack at " + connectionString + " refused the password.", out failure);
            lock (locker)
            {
                error = admitted ? string.Empty : failure;
                if (!admitted)
                {
                    return false;
                }
                connected = connectionString;
            }
            PointChannelsAt(new Uri(connectionString).Host);
            Log.AtInfo("Connected to the remote rack at " + connectionString + " as " + userName + (isReadOnly ? " (view only)" : string.Empty));
            return true;
        }

        public string GetConnectionUserError()
        {
            lock (locker)
            {
                return error;
            }
        }

        public bool IsConnected(string connectionString)
        {
            lock (locker)
            {
                if (connected == null || !string.Equals(connected, connectionString, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            string failure;
            return Answers(connectionString, service => service.IsAlive(), "The rack at " + connectionString + " is not ready.", out failure);
        }

        public void Disconnect()
        {
            lock (locker)
            {
                if (connected == null)
                {
                    return;
                }
                connected = null;
            }
            PointChannelsAt(null);
            Log.AtInfo("Disconnected from the remote rack");
        }

        private void PointChannelsAt(string host)
        {
            foreach (var channel in channels)
            {
                channel.PointAt(host);
            }
        }

        /// <summary>
        /// Asks the repository service at the address; false, with the failure, when it does not
        /// answer or answers no (the refusal given).
        /// </summary>
        private static bool Answers(string connectionString, Func<IRepositoryService, bool> ask, string refusal, out string failure)
        {
            failure = string.Empty;
            ChannelFactory<IRepositoryService> factory = null;
            try
            {
                var binding = new NetTcpBinding(SecurityMode.None) { OpenTimeout = TimeSpan.FromSeconds(5), SendTimeout = TimeSpan.FromSeconds(10) };
                // The contract has callbacks: WCF makes its channels only through a duplex factory.
                factory = new DuplexChannelFactory<IRepositoryService>(new InstanceContext(new RepositoryServiceEvents()), binding, new EndpointAddress(connectionString));
                var channel = factory.CreateChannel();
                // Opened as the client's other channels are, given up after the open timeout.
                ChannelWrapper<IRepositoryService>.Open((ICommunicationObject)channel, binding.OpenTimeout, "The rack at " + connectionString);
                var yes = ask(channel);
                if (!yes)
                {
                    failure = refusal;
                }
                return yes;
            }
            catch (Exception ex)
            {
                ex.Log("Remote rack " + connectionString + " not reached");
                failure = "The rack at " + connectionString + " does not answer: " + ex.Message;
                return false;
            }
            finally
            {
                if (factory != null)
                {
                    try
                    {
                        factory.Close();
                    }
                    catch (Exception)
                    {
                        factory.Abort();
                    }
                }
            }
        }
    }
}
