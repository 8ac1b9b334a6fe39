using Normevex.Core.CommunicationDevice;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An event of the rack as the client lists it.
    /// </summary>
    public class EventView : Record
    {
        private Resource eventType;

        /// <summary>
        /// The kind of event: an alarm, a system event, a module's event or stored text.
        /// </summary>
        public Resource EventType
        {
            get { return eventType; }
            set { Set(ref eventType, value); }
        }
    }
}
