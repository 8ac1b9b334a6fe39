using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An order-tracking (nX) measurement setting.
    /// </summary>
    public class NX : Record
    {
        private float n;

        /// <summary>
        /// The multiple of the running speed that the measurement follows.
        /// </summary>
        public float N
        {
            get { return n; }
            set { Set(ref n, value); }
        }

        private Guid measurementId;

        /// <summary>
        /// The measurement the vector (nX) belongs to.
        /// </summary>
        public Guid MeasurementId
        {
            get { return measurementId; }
            set { Set(ref measurementId, value); }
        }
    }
}
