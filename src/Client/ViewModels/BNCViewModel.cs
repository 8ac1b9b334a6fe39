using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Interfaces;

namespace Normevex.Client.ViewModels
{
    /// <summary>
    /// The BNC view: the state of the panel's signal outputs while the view is shown.
    /// </summary>
    public class BNCViewModel : ViewModel
    {
        private readonly BNCStateMachine stateMachine;
        private BNCStateMachine.BNCState state;

        public BNCViewModel(IDeviceSelector selector, BNCStateMachine stateMachine, IActiveDisplayConfig activeDisplayConfig)
        {
            this.stateMachine = stateMachine;
        }

        public BNCStateMachine.BNCState State
        {
            get { return state; }
            private set { Set(ref state, value, () => State); }
        }

        protected override void LoadData()
        {
            stateMachine.StateChanged += OnStateChanged;
            State = stateMachine.State;
        }

        protected override void ClearData()
        {
            stateMachine.StateChanged -= OnStateChanged;
        }

        private void OnStateChanged(BNCStateMachine.BNCState next)
        {
            UI.Update(() => State = next);
        }
    }
}
