using System.ServiceModel;

namespace Normevex.Core.Wcf
{
    /// <summary>
    /// The watchdog contract: a side calls IsAlive on the other to show that it is alive and to
    /// learn that the other answers. Every contract of the server program derives from it, so
    /// that ChannelWrapper can check any channel with the same call.
    /// </summary>
    [ServiceContract]
    public interface IService
    {
        /// <summary>
        /// Records the caller's heartbeat and answers true while this side works.
        /// </summary>
        [OperationContract]
        bool IsAlive();
    }
}
