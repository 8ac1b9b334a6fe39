using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The rack-wide system settings.
    /// </summary>
    public class SystemRecord : Record
    {
        private string rackName;

        /// <summary>
        /// The name of the rack.
        /// </summary>
        public string RackName
        {
            get { return rackName; }
            set { Set(ref rackName, value); }
        }

        private bool simulatorEnabled;

        /// <summary>
        /// True when the front panel may run the simulator (set up in the showroom configuration).
        /// </summary>
        public bool SimulatorEnabled
        {
            get { return simulatorEnabled; }
            set { Set(ref simulatorEnabled, value); }
        }
    }
}
