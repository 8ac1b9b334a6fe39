using Normevex.Core.Client;

namespace Normevex.Client.ViewModels
{
    /// <summary>
    /// The relays part of the details screen: the view model of the rack's relays.
    /// </summary>
    public class RelayDetailsViewModel : ViewModel
    {
        private ViewModel relayViewModel;

        public ViewModel RelayViewModel
        {
            get { return relayViewModel; }
            set { Set(ref relayViewModel, value, () => RelayViewModel); }
        }
    }
}
