using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A waveform collection setting.
    /// </summary>
    public class Waveform : Record
    {
        private Guid measurementId;

        /// <summary>
        /// The measurement the waveform is captured for.
        /// </summary>
        public Guid MeasurementId
        {
            get { return measurementId; }
            set { Set(ref measurementId, value); }
        }
    }
}
