// Stand-in for the server program that commands the racks: not the real server.
using System.Collections.Generic;
using System.ServiceModel;
using Normevex.Core.Cache;

namespace Normevex.StandIn
{
    /// <summary>
    /// The cache: named values in memory. Every client channel that calls it gets CacheChanged.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class CacheService : ICacheService
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Subscribers<ICacheServiceEvents> subscribers = new Subscribers<ICacheServiceEvents>();

        public bool IsAlive()
        {
            subscribers.AddCaller();
            return true;
        }

        public object Get(string id)
        {
            subscribers.AddCaller();
            lock (values)
            {
                object value;
                return values.TryGetValue(id, out value) ? value : null;
            }
        }

        /// <summary>
        /// Sets a value for the other services of this program and tells the clients.
        /// </summary>
        public void Set(string id, object value)
        {
            lock (values)
            {
                values[id] = value;
            }
            subscribers.Notify(callback => callback.CacheChanged(id, value));
        }
    }
}
