using System;
using System.ServiceModel;

namespace Normevex.Core.Repository
{
    /// <summary>
    /// The repository's callback: a store's records changed on the server.
    /// </summary>
    public interface IRepositoryServiceEvents
    {
        /// <summary>
        /// Raised on a WCF thread with the name of the store whose records changed.
        /// </summary>
        event Action<string> StoreChanged;

        [OperationContract(IsOneWay = true)]
        void RecordsChanged(string store);
    }
}
