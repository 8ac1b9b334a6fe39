namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// The state of the link between the client and a device.
    /// </summary>
    public enum CommunicationStatus
    {
        /// <summary>
        /// No link, and none being made.
        /// </summary>
        Disconnected,

        /// <summary>
        /// The link is being made.
        /// </summary>
        Connecting,

        /// <summary>
        /// The link is up and the device answers.
        /// </summary>
        Connected
    }
}
