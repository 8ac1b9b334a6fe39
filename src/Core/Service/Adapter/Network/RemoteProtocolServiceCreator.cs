using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Interfaces;
using Normevex.Core.Service.Adapter;

namespace Normevex.Core.Service.Adapter.Network
{
    /// <summary>
    /// Makes the service through which remote clients reach this panel's rack, from the panel's
    /// data, stores, user accounts and passwords.
    /// </summary>
    public class RemoteProtocolServiceCreator : IRemoteProtocolServiceCreator
    {
        public RemoteProtocolServiceCreator(IDataService dataService, IProgressEvents progressEvents, IStore attachments, IStore dynamicStore, IUserAccount userAccount, SecurityManager securityManager)
        {
        }
    }
}
