// Stand-in for the server program that commands the racks: not the real server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;

namespace Normevex.StandIn
{
    /// <summary>
    /// The callback channels of the clients that asked for a service's callbacks, one per session
    /// (Mono hands out a new callback object on every call). A callback that fails is dropped:
    /// its client went away.
    /// </summary>
    public class Subscribers<T> where T : class
    {
        private readonly Dictionary<string, T> callbacks = new Dictionary<string, T>();

        /// <summary>
        /// Adds the callback channel of the client whose call is running now.
        /// </summary>
        public void AddCaller()
        {
            var context = OperationContext.Current;
            lock (callbacks)
            {
                callbacks[context.SessionId] = context.GetCallbackChannel<T>();
            }
        }

        public void Notify(Action<T> call)
        {
            KeyValuePair<string, T>[] all;
            lock (callbacks)
            {
                all = callbacks.ToArray();
            }
            foreach (var callback in all)
            {
                try
                {
                    call(callback.Value);
                }
                catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException || ex is ObjectDisposedException || ex is IOException || ex is SocketException)
                {
                    lock (callbacks)
                    {
                        callbacks.Remove(callback.Key);
                    }
                }
            }
        }
    }
}
