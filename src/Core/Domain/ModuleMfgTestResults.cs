using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The results of the manufacturing test of the module in a slot: each uint property is one
    /// test, 0 when it passed and 1 when it failed.
    /// </summary>
    public class ModuleMfgTestResults : Record
    {
        private int slotNumber;

        /// <summary>
        /// The slot of the module, counted from 0.
        /// </summary>
        public int SlotNumber
        {
            get { return slotNumber; }
            set { Set(ref slotNumber, value); }
        }
    }
}
