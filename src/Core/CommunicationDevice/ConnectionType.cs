namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// How the client reaches a device.
    /// </summary>
    public enum ConnectionType
    {
        Local,
        Direct,
        Serial,
        Tunnel,
        SimulatorPort,
        FileTransfer
    }
}
