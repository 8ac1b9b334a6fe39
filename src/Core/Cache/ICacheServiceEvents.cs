using System;
using System.ServiceModel;

namespace Normevex.Core.Cache
{
    /// <summary>
    /// The cache's callback: a cached value changed.
    /// </summary>
    public interface ICacheServiceEvents
    {
        /// <summary>
        /// Raised on a WCF thread with the id and the new value.
        /// </summary>
        event Action<string, object> CacheChangedEvent;

        [OperationContract(IsOneWay = true)]
        void CacheChanged(string id, object value);
    }
}
