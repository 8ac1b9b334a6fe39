using System;
using System.ServiceModel;

namespace Normevex.Core.Repository
{
    /// <summary>
    /// Receives the repository's callbacks and raises StoreChanged. One instance serves every
    /// store on the same channel, so a handler looks at the store name. Callbacks arrive on WCF
    /// threads, not on the UI thread.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class RepositoryServiceEvents : IRepositoryServiceEvents
    {
        public event Action<string> StoreChanged;

        public void RecordsChanged(string store)
        {
            // An exception thrown back into WCF would fault the channel, so it is logged here.
            try
            {
                StoreChanged?.Invoke(store);
            }
            catch (Exception ex)
            {
                Log.AtError("Store " + store + " changed, handler failed: " + ex.Message);
            }
        }
    }
}
