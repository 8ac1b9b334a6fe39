using System.Runtime.Serialization;
using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The sensor that feeds a channel.
    /// </summary>
    public class Transducer : Record
    {
        private Guid channelId;
        private Guid typeId;
        private Guid unitId;
        private bool hasBarrier;
        private double scaleFactor;
        private double maximumOK;
        private double minimumOK;

        /// <summary>
        /// The channel the transducer is fitted to.
        /// </summary>
        public Guid ChannelId
        {
            get { return channelId; }
            set { Set(ref channelId, value); }
        }

        /// <summary>
        /// The kind of transducer: the Id of its TransducerType.
        /// </summary>
        public Guid TypeId
        {
            get { return typeId; }
            set { Set(ref typeId, value); }
        }

        /// <summary>
        /// The unit the transducer measures in.
        /// </summary>
        public Guid UnitId
        {
            get { return unitId; }
            set { Set(ref unitId, value); }
        }

        /// <summary>
        /// Whether a safety barrier sits between the transducer and the module.
        /// </summary>
        public bool HasBarrier
        {
            get { return hasBarrier; }
            set { Set(ref hasBarrier, value); }
        }

        /// <summary>
        /// The sensitivity of the transducer.
        /// </summary>
        public double ScaleFactor
        {
            get { return scaleFactor; }
            set { Set(ref scaleFactor, value); }
        }

        /// <summary>
        /// The highest bias at which the transducer is OK.
        /// </summary>
        public double MaximumOK
        {
            get { return maximumOK; }
            set { Set(ref maximumOK, value); }
        }

        /// <summary>
        /// The lowest bias at which the transducer is OK.
        /// </summary>
        public double MinimumOK
        {
            get { return minimumOK; }
            set { Set(ref minimumOK, value); }
        }

        /// <summary>
        /// The TransducerType that TypeId names (MetaLookup).
        /// </summary>
        [IgnoreDataMember]
        public Record Meta
        {
            get { return MetaLookup.Find(this, TypeId); }
        }

        private string name;

        /// <summary>
        /// The transducer's name, such as its model.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }
    }
}
