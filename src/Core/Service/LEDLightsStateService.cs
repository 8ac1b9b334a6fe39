using System;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Service
{
    /// <summary>
    /// The state that the panel's LED lights show: the client running, or an update being
    /// installed. Raises StateChanged on each change.
    /// </summary>
    public class LEDLightsStateService : IClientService
    {
        /// <summary>
        /// What the lights show.
        /// </summary>
        public enum LightsState
        {
            Off,
            Running,
            Updating
        }

        private LightsState state;

        public event Action<LightsState> StateChanged;

        public LightsState State
        {
            get { return state; }
            set
            {
                if (state == value) return;
                state = value;
                Log.AtInfo("LED lights: " + value);
                StateChanged?.Invoke(value);
            }
        }

        public void Start()
        {
            State = LightsState.Running;
        }
    }
}
