using System;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The state of the panel's BNC signal outputs, which carry the active device's signals: no
    /// device, waiting for the device to connect, or carrying its signals. Read again on each
    /// pass of its poller; StateChanged tells of a change.
    /// </summary>
    public class BNCStateMachine : IClientService
    {
        /// <summary>
        /// The states of the outputs.
        /// </summary>
        public enum BNCState
        {
            NoDevice,
            Waiting,
            Carrying
        }

        private readonly IPoller poller;
        private readonly Func<Device> activeDevice;
        private BNCState state;

        public BNCStateMachine(IPoller poller, IActiveDisplayConfig activeDisplayConfig, IDataService dataService, Func<Device> activeDevice)
        {
            this.poller = poller;
            this.activeDevice = activeDevice;
        }

        public event Action<BNCState> StateChanged;

        public BNCState State
        {
            get { return state; }
        }

        public void Start()
        {
            poller.Loop(Step);
        }

        /// <summary>
        /// Moves to the state the active device calls for.
        /// </summary>
        public void Step()
        {
            var device = activeDevice();
            var next = device == null ? BNCState.NoDevice
                : device.Status == CommunicationStatus.Connected ? BNCState.Carrying : BNCState.Waiting;
            if (next == state) return;
            state = next;
            StateChanged?.Invoke(next);
        }
    }
}
