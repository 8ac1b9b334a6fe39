using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A module in a slot of the rack.
    /// </summary>
    public class Module : Record
    {
        private int slotNumber;
        /// <summary>
        /// The slot of the rack that the module is configured for.
        /// </summary>
        public int SlotNumber
        {
            get { return slotNumber; }
            set { Set(ref slotNumber, value); }
        }
    }
}
