using System.Runtime.Serialization;
using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A module in a slot of the rack.
    /// </summary>
    public class Module : Record
    {
        private Guid typeId;
        private int slotNumber;

        /// <summary>
        /// Whether the administrator password of the primary SAM (slot 2) has been set.
        /// </summary>
        public static bool PrimarySAMAdministratorPasswordSet { get; set; }

        /// <summary>
        /// The kind of module (ConfigurationRetrieve's type ids).
        /// </summary>
        public Guid TypeId
        {
            get { return typeId; }
            set { Set(ref typeId, value); }
        }

        /// <summary>
        /// The slot of the module, counted from 0.
        /// </summary>
        public int SlotNumber
        {
            get { return slotNumber; }
            set { Set(ref slotNumber, value); OnPropertyChanged("SlotNumberUI"); }
        }

        /// <summary>
        /// The slot as the user counts it, from 1.
        /// </summary>
        [IgnoreDataMember]
        public int SlotNumberUI
        {
            get { return SlotNumber + 1; }
            set { SlotNumber = value - 1; }
        }
    }
}
