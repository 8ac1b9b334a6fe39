namespace Normevex.Core.Service
{
    /// <summary>
    /// Finds the racks attached to the panel by USB.
    /// </summary>
    public class LibUSBDiscovery : IDiscoveryClient
    {
    }
}
