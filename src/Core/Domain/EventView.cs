using Normevex.Core.CommunicationDevice;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An event of the rack as the client lists it.
    /// </summary>
    public class EventView : Record
    {
        private uint sequenceNumber;
        private System.Guid eventTypeId;
        private string slot;
        private string assetPath;

        /// <summary>
        /// The position of the event in its module's list.
        /// </summary>
        public uint SequenceNumber
        {
            get { return sequenceNumber; }
            set { Set(ref sequenceNumber, value); }
        }

        /// <summary>
        /// What happened.
        /// </summary>
        public System.Guid EventTypeId
        {
            get { return eventTypeId; }
            set { Set(ref eventTypeId, value); }
        }

        /// <summary>
        /// The slot of the module that reported it, as shown (from 1).
        /// </summary>
        public string Slot
        {
            get { return slot; }
            set { Set(ref slot, value); }
        }

        /// <summary>
        /// Where in the machine it happened.
        /// </summary>
        public string AssetPath
        {
            get { return assetPath; }
            set { Set(ref assetPath, value); }
        }

        private Resource eventType;

        /// <summary>
        /// The kind of event: an alarm, a system event, a module's event or stored text.
        /// </summary>
        public Resource EventType
        {
            get { return eventType; }
            set { Set(ref eventType, value); }
        }

        private bool acknowledged;

        /// <summary>
        /// Whether the operator has acknowledged the event; the rack counts only the events not
        /// acknowledged.
        /// </summary>
        public bool Acknowledged
        {
            get { return acknowledged; }
            set { Set(ref acknowledged, value); }
        }
    }
}
