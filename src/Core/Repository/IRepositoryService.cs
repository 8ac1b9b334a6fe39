using System.ServiceModel;
using Normevex.Core.Wcf;

namespace Normevex.Core.Repository
{
    /// <summary>
    /// The server program's repository: named stores of records. Records travel as protobuf-net
    /// bytes (a whole store at a time), so the contract does not depend on the record types.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IRepositoryServiceEvents))]
    public interface IRepositoryService : IService
    {
        /// <summary>
        /// All records of the named store, as protobuf bytes; empty when the store has none.
        /// </summary>
        [OperationContract]
        byte[] Retrieve(string store);

        /// <summary>
        /// Replaces the named store's records, then tells every subscriber of the store, the
        /// sender's channel too, through RecordsChanged.
        /// </summary>
        [OperationContract]
        void Send(string store, byte[] records);

        /// <summary>
        /// Subscribes the caller's channel to the named store's RecordsChanged. A subscription
        /// lasts as long as the channel: subscribe again after a reconnect.
        /// </summary>
        [OperationContract]
        void Subscribe(string store);

        /// <summary>
        /// Admits a client of another machine as the user: true when the password is the rack's
        /// password for the access asked (PasswordType.Remoting to view only, RemotingConfig to
        /// configure). A rack without that password admits no one to it.
        /// </summary>
        [OperationContract]
        bool LogOn(string userName, string password, bool isReadOnly);
    }
}
