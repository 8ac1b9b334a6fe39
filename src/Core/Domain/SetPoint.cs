using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An alarm setpoint of a measurement.
    /// </summary>
    public class SetPoint : Record
    {
        private Guid measurementId;
        private Severity severity;
        private SetpointMethod safeMethod;

        /// <summary>
        /// The measurement the setpoint watches.
        /// </summary>
        public Guid MeasurementId
        {
            get { return measurementId; }
            set { Set(ref measurementId, value); }
        }

        /// <summary>
        /// The alarm level of the setpoint (Alert or Danger).
        /// </summary>
        public Severity Severity
        {
            get { return severity; }
            set { Set(ref severity, value); }
        }

        /// <summary>
        /// How the level is set.
        /// </summary>
        public SetpointMethod SafeMethod
        {
            get { return safeMethod; }
            set { Set(ref safeMethod, value); }
        }
    }
}
