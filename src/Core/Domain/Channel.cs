using Normevex.Core.Interfaces;
using System.Runtime.Serialization;
using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An input channel of a module.
    /// </summary>
    public class Channel : Record
    {
        private string name;
        private Guid moduleId;
        private Guid typeId;
        private int number;

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }

        /// <summary>
        /// The module the channel belongs to.
        /// </summary>
        public Guid ModuleId
        {
            get { return moduleId; }
            set { Set(ref moduleId, value); }
        }

        /// <summary>
        /// The kind of channel: the Id of its ChannelType.
        /// </summary>
        public Guid TypeId
        {
            get { return typeId; }
            set { Set(ref typeId, value); }
        }

        /// <summary>
        /// The channel number within its module.
        /// </summary>
        public int Number
        {
            get { return number; }
            set { Set(ref number, value); }
        }

        /// <summary>
        /// The ChannelType of a simulated data channel.
        /// </summary>
        public static readonly Guid SimulatedDataChannelType = new Guid("6b0e4d2a-9f31-4c57-a8e2-1d5c7b3f9a01");

        /// <summary>
        /// The ChannelType of a simulated phase trigger channel.
        /// </summary>
        public static readonly Guid SimulatedPhaseTriggerChannelType = new Guid("6b0e4d2a-9f31-4c57-a8e2-1d5c7b3f9a02");

        /// <summary>
        /// The ChannelType of a cylinder pressure channel.
        /// </summary>
        public static readonly Guid CylinderPressureChannelType = new Guid("6b0e4d2a-9f31-4c57-a8e2-1d5c7b3f9a03");

        /// <summary>
        /// The ChannelType of a rod position channel.
        /// </summary>
        public static readonly Guid RodPositionChannelType = new Guid("6b0e4d2a-9f31-4c57-a8e2-1d5c7b3f9a04");

        /// <summary>
        /// The ChannelType of a discrete (contact) input channel.
        /// </summary>
        public static readonly Guid DiscreteInputChannelType = new Guid("6b0e4d2a-9f31-4c57-a8e2-1d5c7b3f9a05");

        /// <summary>
        /// The ChannelType of an air gap channel.
        /// </summary>
        public static readonly Guid AirGapChannelType = new Guid("6b0e4d2a-9f31-4c57-a8e2-1d5c7b3f9a06");

        /// <summary>
        /// The channel's parent, its module: another name for ModuleId.
        /// </summary>
        [IgnoreDataMember]
        public Guid ParentId
        {
            get { return ModuleId; }
            set { ModuleId = value; }
        }

        /// <summary>
        /// The ChannelType record that TypeId names (MetaLookup); null when no store holds it.
        /// </summary>
        [IgnoreDataMember]
        public Record Meta
        {
            get { return MetaLookup.Find(this, TypeId); }
        }

        private bool isActive;

        /// <summary>
        /// Whether the channel is in use.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set { Set(ref isActive, value); }
        }
    }
}
