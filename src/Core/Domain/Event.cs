using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An entry of a module's event list as the rack sends it. A request for the list carries one
    /// Event whose SequenceNumber is the last one the client holds.
    /// </summary>
    public class Event : Record
    {
        private uint sequenceNumber;
        private Guid eventTypeId;
        private string data1;
        private string data2;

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
        public Guid EventTypeId
        {
            get { return eventTypeId; }
            set { Set(ref eventTypeId, value); }
        }

        /// <summary>
        /// The first part of where it happened.
        /// </summary>
        public string Data1
        {
            get { return data1; }
            set { Set(ref data1, value); }
        }

        /// <summary>
        /// The second part of where it happened.
        /// </summary>
        public string Data2
        {
            get { return data2; }
            set { Set(ref data2, value); }
        }
    }
}
