using Normevex.Core.Model;

namespace Normevex.Core.Domain.DataRecords
{
    /// <summary>
    /// A data value read from the rack.
    /// </summary>
    public class Data : Record
    {
        private System.DateTime timeStamp;

        /// <summary>
        /// When the rack took the value; for the Clock resource, the rack's own clock.
        /// </summary>
        public System.DateTime TimeStamp
        {
            get { return timeStamp; }
            set { Set(ref timeStamp, value); }
        }
    }
}
