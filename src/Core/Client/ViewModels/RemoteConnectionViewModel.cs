using Normevex.Core.CommunicationDevice;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The dialog data of a connection to a remote rack: its address, port and the account to
    /// connect as, and the connection string they make.
    /// </summary>
    public class RemoteConnectionViewModel : ViewModel
    {
        /// <summary>
        /// The port of a rack's configuration (repository) service.
        /// </summary>
        public const int RemoteConfigPort = 8701;

        private string connectionAddress;
        private string password;
        private string userName;
        private int port = RemoteConfigPort;

        public RemoteConnectionViewModel(IFactory<IRemoteConnectionService> remoteConnectorFactory)
        {
            RemoteConnectorFactory = remoteConnectorFactory;
        }

        /// <summary>
        /// Makes the connections.
        /// </summary>
        public IFactory<IRemoteConnectionService> RemoteConnectorFactory { get; private set; }

        /// <summary>
        /// The host name or IP address of the rack.
        /// </summary>
        public string ConnectionAddress
        {
            get { return connectionAddress; }
            set { Set(ref connectionAddress, value, () => ConnectionAddress); }
        }

        public int Port
        {
            get { return port; }
            set { Set(ref port, value, () => Port); }
        }

        public string UserName
        {
            get { return userName; }
            set { Set(ref userName, value, () => UserName); }
        }

        public string Password
        {
            get { return password; }
            set { Set(ref password, value, () => Password); }
        }

        /// <summary>
        /// The address of the rack's configuration service: net.tcp://address:port/Repository.
        /// </summary>
        public string GetRemoteConfigConnectionString()
        {
            return "net.tcp://" + (ConnectionAddress ?? string.Empty).Trim() + ":" + Port + "/Repository";
        }
    }
}
