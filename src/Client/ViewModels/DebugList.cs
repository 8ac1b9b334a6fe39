using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Client.ViewModels
{
    /// <summary>
    /// The maintenance application's debug list: the passwords of the rack as its security store
    /// holds them. While the list is shown, every pass of its poller retrieves the store again
    /// from the repository, so that passwords the rack changes appear without a restart.
    /// </summary>
    public class DebugList : ViewModel<PasswordRecord>
    {
        /// <summary>
        /// The screen's name, the NameId that MaintenanceModule (VmDebugList) gives its layout.
        /// </summary>
        public const string Name = "DebugList";

        private readonly IStore store;

        public DebugList(IStore store, IPoller poller)
            : base(Name, store)
        {
            this.store = store;
            poller.Loop(Refresh);
        }

        private void Refresh()
        {
            var retrievable = store as Store;
            if (Active && retrievable != null)
            {
                retrievable.Retrieve();
            }
        }
    }
}
