using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An order-tracking filter.
    /// </summary>
    public class TrackingFilter : Record
    {
        private float bandwidthFilter;
        private float normalOperatingSpeed;

        /// <summary>
        /// The width of the filter around the tracked frequency.
        /// </summary>
        public float BandwidthFilter
        {
            get { return bandwidthFilter; }
            set { Set(ref bandwidthFilter, value); }
        }

        /// <summary>
        /// The speed (rpm) at which the machine normally runs.
        /// </summary>
        public float NormalOperatingSpeed
        {
            get { return normalOperatingSpeed; }
            set { Set(ref normalOperatingSpeed, value); }
        }
    }
}
