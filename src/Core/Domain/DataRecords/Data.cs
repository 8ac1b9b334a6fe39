using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain.DataRecords
{
    /// <summary>
    /// A data value read from the rack.
    /// </summary>
    public class Data : Record
    {
        private float value;
        private uint status;
        private DateTime timeStamp;

        /// <summary>
        /// The measured value, in the measurement's units.
        /// </summary>
        public float Value
        {
            get { return value; }
            set { this.value = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// The status bits of the value (alarm, latched, bypassed and the like).
        /// </summary>
        public uint Status
        {
            get { return status; }
            set { status = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// When the device took the value.
        /// </summary>
        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; OnPropertyChanged(); }
        }
    }
}
