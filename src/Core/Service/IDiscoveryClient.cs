namespace Normevex.Core.Service
{
    /// <summary>
    /// Finds the racks attached to this machine.
    /// </summary>
    public interface IDiscoveryClient
    {
    }
}
