using System.Runtime.Serialization;
using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A value that a channel measures.
    /// </summary>
    public class Measurement : Record
    {
        private Guid channelId;
        private Guid typeId;
        private int index;
        private bool isDisplayHidden;
        private bool isPrimary;
        private Guid unitId;
        private string subUnit;

        /// <summary>
        /// The channel the measurement is made on.
        /// </summary>
        public Guid ChannelId
        {
            get { return channelId; }
            set { Set(ref channelId, value); }
        }

        /// <summary>
        /// The kind of measurement: the Id of its MeasurementType.
        /// </summary>
        public Guid TypeId
        {
            get { return typeId; }
            set { Set(ref typeId, value); }
        }

        /// <summary>
        /// The place of the measurement on its channel; 99 marks one that is not shown.
        /// </summary>
        public int Index
        {
            get { return index; }
            set { Set(ref index, value); }
        }

        /// <summary>
        /// Whether the displays leave the measurement out.
        /// </summary>
        public bool IsDisplayHidden
        {
            get { return isDisplayHidden; }
            set { Set(ref isDisplayHidden, value); }
        }

        /// <summary>
        /// Whether it is the channel's primary measurement.
        /// </summary>
        public bool IsPrimary
        {
            get { return isPrimary; }
            set { Set(ref isPrimary, value); }
        }

        /// <summary>
        /// The unit of the measurement.
        /// </summary>
        public Guid UnitId
        {
            get { return unitId; }
            set { Set(ref unitId, value); }
        }

        /// <summary>
        /// The sub-unit (peak, RMS, ...) of the measurement.
        /// </summary>
        public string SubUnit
        {
            get { return subUnit; }
            set { Set(ref subUnit, value); }
        }

        /// <summary>
        /// The MeasurementType that TypeId names (MetaLookup).
        /// </summary>
        [IgnoreDataMember]
        public Record Meta
        {
            get { return MetaLookup.Find(this, TypeId); }
        }

        /// <summary>
        /// The Unit that UnitId names (MetaLookup).
        /// </summary>
        [IgnoreDataMember]
        public Unit Unit
        {
            get { return MetaLookup.Find(this, UnitId) as Unit; }
        }

        private float minimum;
        private float maximum;

        /// <summary>
        /// The bottom of the measurement's scale.
        /// </summary>
        public float Minimum
        {
            get { return minimum; }
            set { Set(ref minimum, value); }
        }

        /// <summary>
        /// The top of the measurement's scale.
        /// </summary>
        public float Maximum
        {
            get { return maximum; }
            set { Set(ref maximum, value); }
        }

        private bool isActive;
        private Client.Display.MeasurementDisplay measurementDisplay;

        /// <summary>
        /// True while the measurement is shown.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set { Set(ref isActive, value); }
        }

        /// <summary>
        /// How the screens show this measurement.
        /// </summary>
        [IgnoreDataMember]
        public Client.Display.MeasurementDisplay MeasurementDisplay
        {
            get { return measurementDisplay ?? (measurementDisplay = new Client.Display.MeasurementDisplay(this)); }
        }
    }
}
