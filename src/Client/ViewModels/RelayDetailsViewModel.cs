using Normevex.Core.Client;
using Normevex.Core.Client.Display;

namespace Normevex.Client.ViewModels
{
    /// <summary>
    /// The relays part of the details screen: the view model of the rack's relays.
    /// </summary>
    public class RelayDetailsViewModel : ViewModel
    {
        private ViewModel relayViewModel;
        private RelayDisplay relaysContext;

        public ViewModel RelayViewModel
        {
            get { return relayViewModel; }
            set { Set(ref relayViewModel, value, () => RelayViewModel); }
        }

        /// <summary>
        /// The relays the details screen shows.
        /// </summary>
        public RelayDisplay RelaysContext
        {
            get { return relaysContext; }
            set { Set(ref relaysContext, value, () => RelaysContext); }
        }
    }
}
