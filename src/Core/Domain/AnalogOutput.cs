using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An analog output (4-20 mA) of a module.
    /// </summary>
    public class AnalogOutput : Record
    {
        private Guid moduleId;
        private string name;
        private int number;
        private bool two_mAClamp;
        private Guid measurementId;

        /// <summary>
        /// The module that drives the output.
        /// </summary>
        public Guid ModuleId
        {
            get { return moduleId; }
            set { Set(ref moduleId, value); }
        }

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }

        /// <summary>
        /// The output's number on its module.
        /// </summary>
        public int Number
        {
            get { return number; }
            set { Set(ref number, value); }
        }

        /// <summary>
        /// True when the output is clamped at 2 mA.
        /// </summary>
        public bool Two_mAClamp
        {
            get { return two_mAClamp; }
            set { Set(ref two_mAClamp, value); }
        }

        /// <summary>
        /// The measurement the output follows.
        /// </summary>
        public Guid MeasurementId
        {
            get { return measurementId; }
            set { Set(ref measurementId, value); }
        }
    }
}
