using System;
using System.ServiceModel;

namespace Normevex.Core.Events
{
    /// <summary>
    /// The event collection's callback: new events were collected.
    /// </summary>
    public interface IEventCollectionServiceEvents
    {
        /// <summary>
        /// Raised on a WCF thread with the number of events just collected.
        /// </summary>
        event Action<int> Collected;

        [OperationContract(IsOneWay = true)]
        void EventsCollected(int count);
    }
}
