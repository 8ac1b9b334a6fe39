using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A process variable input.
    /// </summary>
    public class ProcessVariable : Record
    {
        private Guid channelId;
        private Guid unitId;
        private double scaleFactor;

        /// <summary>
        /// The channel whose transducer the process variable reads.
        /// </summary>
        public Guid ChannelId
        {
            get { return channelId; }
            set { Set(ref channelId, value); }
        }

        /// <summary>
        /// The unit of the process variable, the transducer's.
        /// </summary>
        public Guid UnitId
        {
            get { return unitId; }
            set { Set(ref unitId, value); }
        }

        /// <summary>
        /// The scale of the process variable, the transducer's.
        /// </summary>
        public double ScaleFactor
        {
            get { return scaleFactor; }
            set { Set(ref scaleFactor, value); }
        }

        /// <summary>
        /// Takes the unit and scale of the transducer that feeds the process variable.
        /// </summary>
        public void Update(Transducer transducer)
        {
            if (transducer == null)
            {
                return;
            }
            UnitId = transducer.UnitId;
            ScaleFactor = transducer.ScaleFactor;
        }
    }
}
