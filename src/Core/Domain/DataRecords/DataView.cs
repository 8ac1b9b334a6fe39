using Normevex.Core.Model;

namespace Normevex.Core.Domain.DataRecords
{
    /// <summary>
    /// A row of the debug data screen: a data item of a module (its Id is the data's Id), the
    /// value and status the user sets for it, and the live value the data service reads.
    /// </summary>
    public class DataView : Record
    {
        private readonly Data data = new Data();
        private float value;
        private uint status;
        private int slot;

        /// <summary>
        /// The live value and status of the item as the data service last read them; not stored.
        /// </summary>
        public Data Data
        {
            get { return data; }
        }

        /// <summary>
        /// The value to give the item on the device.
        /// </summary>
        public float Value
        {
            get { return value; }
            set { Set(ref this.value, value); }
        }

        /// <summary>
        /// The status bits to give the item on the device.
        /// </summary>
        public uint Status
        {
            get { return status; }
            set { Set(ref status, value); }
        }

        /// <summary>
        /// The slot of the module the item belongs to.
        /// </summary>
        public int Slot
        {
            get { return slot; }
            set { Set(ref slot, value); }
        }
    }
}
