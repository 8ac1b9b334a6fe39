using System.Linq;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Service
{
    /// <summary>
    /// Measures the panel's disk usage on each pass of its poller, and warns in the log when a
    /// disk is over the limit.
    /// </summary>
    public class ResourceUsageService : IClientService, IOverrangeDetector
    {
        /// <summary>
        /// The percentage used above which a disk counts as over range.
        /// </summary>
        public const float OverrangePercent = 90f;

        private readonly ResourceUsageAggregator aggregator;
        private readonly IPoller poller;
        private bool overrange;

        public ResourceUsageService(ResourceUsageAggregator aggregator, IPoller poller)
        {
            this.aggregator = aggregator;
            this.poller = poller;
        }

        public void Start()
        {
            poller.Loop(Measure);
        }

        private void Measure()
        {
            var full = aggregator.Sample().Any(d => d.Value > OverrangePercent);
            if (full && !overrange)
            {
                Log.AtWarning("A disk of the panel is more than " + OverrangePercent + "% full");
            }
            overrange = full;
        }
    }
}
