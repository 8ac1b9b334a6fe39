namespace Normevex.Core.Service.Adapter.Network
{
    /// <summary>
    /// Makes the service through which remote clients reach this panel's rack.
    /// </summary>
    public interface IRemoteProtocolServiceCreator
    {
    }
}
