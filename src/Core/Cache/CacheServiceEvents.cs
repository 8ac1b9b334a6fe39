using System;
using System.ServiceModel;

namespace Normevex.Core.Cache
{
    /// <summary>
    /// Receives the cache's callbacks and raises CacheChangedEvent, on WCF threads.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class CacheServiceEvents : ICacheServiceEvents
    {
        public event Action<string, object> CacheChangedEvent;

        public void CacheChanged(string id, object value)
        {
            // An exception thrown back into WCF would fault the channel, so it is logged here.
            try
            {
                CacheChangedEvent?.Invoke(id, value);
            }
            catch (Exception ex)
            {
                Log.AtError("Cache " + id + " changed, handler failed: " + ex.Message);
            }
        }
    }
}
