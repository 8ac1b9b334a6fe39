using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The kind of a transducer, with the shifts a safety barrier makes to its values.
    /// </summary>
    public class TransducerType : Record
    {
        /// <summary>
        /// The kind of transducer of a channel that has none.
        /// </summary>
        public static readonly Guid NotApplicableTransducerType = new Guid("8a5d3c11-4e7f-4b29-a1c6-5f0e9d2b7c31");

        private double barrierScaleFactorShift;
        private double barrierLowerOKShift;
        private double barrierUpperOKShift;

        /// <summary>
        /// The share of the scale factor that a barrier takes off.
        /// </summary>
        public double BarrierScaleFactorShift
        {
            get { return barrierScaleFactorShift; }
            set { Set(ref barrierScaleFactorShift, value); }
        }

        /// <summary>
        /// The share of the highest OK bias that a barrier moves it by.
        /// </summary>
        public double BarrierLowerOKShift
        {
            get { return barrierLowerOKShift; }
            set { Set(ref barrierLowerOKShift, value); }
        }

        /// <summary>
        /// The share of the lowest OK bias that a barrier moves it by.
        /// </summary>
        public double BarrierUpperOKShift
        {
            get { return barrierUpperOKShift; }
            set { Set(ref barrierUpperOKShift, value); }
        }
    }
}
