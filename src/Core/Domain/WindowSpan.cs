using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A spectrum window span.
    /// </summary>
    public class WindowSpan : Record
    {
        private float threshold;
        private float window;

        /// <summary>
        /// The level, as a fraction of the window, at which the span starts.
        /// </summary>
        public float Threshold
        {
            get { return threshold; }
            set { Set(ref threshold, value); }
        }

        /// <summary>
        /// The length of the window.
        /// </summary>
        public float Window
        {
            get { return window; }
            set { Set(ref window, value); }
        }
    }
}
