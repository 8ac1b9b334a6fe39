using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Normevex.Core.Client.Display;
using Normevex.Core.Domain.DataRecords;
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

        private readonly Data data = new Data();
        private RelayDisplay relays;

        /// <summary>
        /// The live value and status of the rack, as the display configuration last received them
        /// for its Id: what the at-a-glance screens show for it. Not stored.
        /// </summary>
        [IgnoreDataMember]
        public Data Data
        {
            get { return data; }
        }

        /// <summary>
        /// The rack's channels, from the record's store, as the at-a-glance screens draw them.
        /// </summary>
        [IgnoreDataMember]
        public List<Channel> Channels
        {
            get { return Store == null ? new List<Channel>() : Store.All(new Channel()).ToList(); }
        }

        /// <summary>
        /// The rack's slots, one for each module of the record's store, in slot order.
        /// </summary>
        [IgnoreDataMember]
        public List<Slot> Slots
        {
            get { return Store == null ? new List<Slot>() : Store.All(new Module()).OrderBy(m => m.SlotNumber).Select(m => new Slot(m)).ToList(); }
        }

        /// <summary>
        /// The rack's relays as the details screen shows them.
        /// </summary>
        [IgnoreDataMember]
        public RelayDisplay Relays
        {
            get { return relays ?? (relays = new RelayDisplay()); }
        }
    }
}
