using Normevex.Core.Interfaces;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// A screen of two channel lists of one kind, the real channels and the simulated ones, with
    /// an add menu for the simulated. Making it active makes both lists active.
    /// </summary>
    public class DualChannelTypeViewModel : ViewModel
    {
        public DualChannelTypeViewModel(string name, IStore store, IValidationEngine engine)
        {
            NameId = name;
        }

        public ViewModel NonSimulatedChannelModel { get; set; }

        public ViewModel SimulatedChannelModel { get; set; }

        protected override void LoadData()
        {
            if (NonSimulatedChannelModel != null)
            {
                NonSimulatedChannelModel.Active = true;
            }
            if (SimulatedChannelModel != null)
            {
                SimulatedChannelModel.Active = true;
            }
        }

        protected override void ClearData()
        {
            if (NonSimulatedChannelModel != null)
            {
                NonSimulatedChannelModel.Active = false;
            }
            if (SimulatedChannelModel != null)
            {
                SimulatedChannelModel.Active = false;
            }
        }
    }
}
