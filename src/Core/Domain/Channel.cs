using Normevex.Core.Interfaces;
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// True when the transducers offered for a channel include the choice of no transducer.
        /// Process-wide: the template editor sets it, because a channel template may have none.
        /// </summary>
        public static bool IncludeNoTransducerOption { get; set; }

        /// <summary>
        /// The module the channel belongs to, from the channel's store; null when it is not there.
        /// </summary>
        [IgnoreDataMember]
        public Module Parent
        {
            get { return Store == null ? null : Store.Single<Module>(ModuleId); }
        }

        /// <summary>
        /// The measurements configured for the channel, from the channel's store.
        /// </summary>
        [IgnoreDataMember]
        public List<Measurement> MeasurementsConfig
        {
            get { return Store == null ? new List<Measurement>() : Store.All(new Measurement()).Where(m => m.ChannelId == Id).ToList(); }
        }

        /// <summary>
        /// The name part that marks the panel's diagnostics channel.
        /// </summary>
        public const string DiagnosticsChannelNameId = "Diagnostics";

        private Client.Display.ChannelDisplay channelDisplay;
        private Measurement primaryMeasurement;

        /// <summary>
        /// How the screens show this channel.
        /// </summary>
        [IgnoreDataMember]
        public Client.Display.ChannelDisplay ChannelDisplay
        {
            get { return channelDisplay ?? (channelDisplay = new Client.Display.ChannelDisplay(this)); }
        }

        /// <summary>
        /// The channel's measurements (as MeasurementsConfig).
        /// </summary>
        [IgnoreDataMember]
        public List<Measurement> Measurements
        {
            get { return MeasurementsConfig; }
        }

        /// <summary>
        /// The measurement the channel is shown by: the one set, else the one flagged primary,
        /// else the first.
        /// </summary>
        [IgnoreDataMember]
        public Measurement PrimaryMeasurement
        {
            get
            {
                if (primaryMeasurement != null) return primaryMeasurement;
                var measurements = Measurements;
                return measurements.FirstOrDefault(m => m.IsPrimary) ?? measurements.FirstOrDefault();
            }
            set { primaryMeasurement = value; }
        }

        /// <summary>
        /// The module the channel belongs to (its Parent).
        /// </summary>
        [IgnoreDataMember]
        public Module Module
        {
            get { return Parent; }
        }
    }
}
