using System.ServiceModel;
using Normevex.Core.Wcf;

namespace Normevex.Core.Cache
{
    /// <summary>
    /// The server program's cache of named values (counts and the like). Every channel that has
    /// called the service (ChannelWrapper calls IsAlive on connecting) gets CacheChanged.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(ICacheServiceEvents))]
    public interface ICacheService : IService
    {
        /// <summary>
        /// The value cached under the id, or null when there is none. Values are primitives
        /// (the event counts are int).
        /// </summary>
        [OperationContract]
        object Get(string id);
    }
}
