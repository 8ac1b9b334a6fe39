using System;
using System.ServiceModel;

namespace Normevex.Core.Events
{
    /// <summary>
    /// Receives the event collection's callbacks and raises Collected, on WCF threads.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class EventCollectionServiceEvents : IEventCollectionServiceEvents
    {
        public event Action<int> Collected;

        public void EventsCollected(int count)
        {
            // An exception thrown back into WCF would fault the channel, so it is logged here.
            try
            {
                Collected?.Invoke(count);
            }
            catch (Exception ex)
            {
                Log.AtError("Events collected, handler failed: " + ex.Message);
            }
        }
    }
}
