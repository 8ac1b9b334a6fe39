using System.Collections.Concurrent;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Client.Helpers
{
    /// <summary>
    /// Every store of the program by its name; each store enters itself when it is made.
    /// </summary>
    public class All
    {
        private static readonly ConcurrentDictionary<string, IStore> allStores = new ConcurrentDictionary<string, IStore>();

        public static ConcurrentDictionary<string, IStore> AllStores
        {
            get { return allStores; }
        }
    }
}
