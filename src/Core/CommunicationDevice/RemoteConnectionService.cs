using System;
using System.ServiceModel;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Repository;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// Connects to a remote rack by reaching its repository service: a connection string is the
    /// address of that service (net.tcp://host:port/Repository). The rack is connected while its
    /// repository answers.
    /// </summary>
    public class RemoteConnectionService : IRemoteConnectionService, IFactory<IRemoteConnectionService>
    {
        private readonly object locker = new object();
        private string connected;
        private string error = string.Empty;

        public IRemoteConnectionService Get()
        {
            return this;
        }

        public bool Connect(string connectionString, string domain, string userName, string password, bool isReadOnly)
        {
            string failure;
            var alive = Answers(connectionString, out failure);
            lock (locker)
            {
                connected = alive ? connectionString : null;
                error = alive ? string.Empty : failure;
            }
            if (alive)
            {
                Log.AtInfo("Connected to the remote rack at " + connectionString + (isReadOnly ? " (view only)" : string.Empty));
            }
            return alive;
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
            return Answers(connectionString, out failure);
        }

        public void Disconnect()
        {
            lock (locker)
            {
                connected = null;
            }
        }

        private static bool Answers(string connectionString, out string failure)
        {
            failure = string.Empty;
            ChannelFactory<IRepositoryService> factory = null;
            try
            {
                var binding = new NetTcpBinding(SecurityMode.None) { OpenTimeout = TimeSpan.FromSeconds(5), SendTimeout = TimeSpan.FromSeconds(10) };
                factory = new ChannelFactory<IRepositoryService>(binding, new EndpointAddress(connectionString));
                var alive = factory.CreateChannel().IsAlive();
                if (!alive)
                {
                    failure = "The rack at " + connectionString + " is not ready.";
                }
                return alive;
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
