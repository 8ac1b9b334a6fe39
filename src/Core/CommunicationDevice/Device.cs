using Normevex.Core.Model;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// A rack that the client can connect to.
    /// </summary>
    public class Device : Record
    {
        /// <summary>
        /// True when the client runs embedded in the rack's front panel. Process-wide.
        /// </summary>
        public static bool FrontPanel { get; set; }

        /// <summary>
        /// True when the front-panel application runs on a PC rather than on the panel. Process-wide.
        /// </summary>
        public static bool PCFrontPanel { get; set; }
    }
}
