namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// Connects the client to the services of a rack elsewhere on the network.
    /// </summary>
    public interface IRemoteConnectionService
    {
        /// <summary>
        /// Connects to the rack that the connection string names, as the user with the password;
        /// false when it does not answer or refuses the password (GetConnectionUserError then
        /// says why).
        /// </summary>
        bool Connect(string connectionString, string domain, string userName, string password, bool isReadOnly);

        /// <summary>
        /// Why the last connection failed, for the user; empty after a success.
        /// </summary>
        string GetConnectionUserError();

        /// <summary>
        /// True while the client is connected to the rack that the connection string names.
        /// </summary>
        bool IsConnected(string connectionString);

        /// <summary>
        /// Ends the connection to the remote rack.
        /// </summary>
        void Disconnect();
    }
}
