namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// The state of the client's link to a device.
    /// </summary>
    public enum CommunicationStatus
    {
        Disconnected,
        Connecting,
        Connected
    }
}
