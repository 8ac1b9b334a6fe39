using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Normevex.Core.Client;
using Normevex.Core.Client.Display;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;

namespace Normevex.Client.ViewModels
{
    /// <summary>
    /// The BNC view: the state of the panel's signal outputs while the view is shown, and the
    /// channels the outputs can carry: one assignment for each channel of the racks'
    /// configuration, while the selector's device is connected and its signals are carried.
    /// </summary>
    public class BNCViewModel : ViewModel
    {
        private readonly IDeviceSelector selector;
        private readonly BNCStateMachine stateMachine;
        private readonly IActiveDisplayConfig activeDisplayConfig;
        private BNCStateMachine.BNCState state;

        public BNCViewModel(IDeviceSelector selector, BNCStateMachine stateMachine, IActiveDisplayConfig activeDisplayConfig)
        {
            this.selector = selector;
            this.stateMachine = stateMachine;
            this.activeDisplayConfig = activeDisplayConfig;
            Assignments = new ObservableCollection<BNCAssignment>();
        }

        public BNCStateMachine.BNCState State
        {
            get { return state; }
            private set { Set(ref state, value, () => State); }
        }

        /// <summary>
        /// The outputs' assignments; choosing one shows its channel in the details screen.
        /// </summary>
        public ObservableCollection<BNCAssignment> Assignments { get; private set; }

        protected override void LoadData()
        {
            stateMachine.StateChanged += OnStateChanged;
            activeDisplayConfig.ConfigurationLoaded += Assign;
            State = stateMachine.State;
            Assign();
        }

        protected override void ClearData()
        {
            stateMachine.StateChanged -= OnStateChanged;
            activeDisplayConfig.ConfigurationLoaded -= Assign;
            UI.Update(Assignments.Clear);
        }

        private void OnStateChanged(BNCStateMachine.BNCState next)
        {
            UI.Update(() => State = next);
            Assign();
        }

        private void Assign()
        {
            var channels = State == BNCStateMachine.BNCState.Carrying && selector.IsConnected
                ? activeDisplayConfig.Racks.OfType<SystemRecord>().SelectMany(r => r.Channels).Distinct().ToList()
                : new List<Channel>();
            UI.Update(() =>
            {
                Assignments.Clear();
                foreach (var channel in channels)
                {
                    Assignments.Add(new BNCAssignment(channel));
                }
            });
        }
    }
}
