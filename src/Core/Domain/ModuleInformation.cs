using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// What a rack reports of the module in a slot.
    /// </summary>
    public class ModuleInformation : Record
    {
        private int number;
        private Guid parentId;

        /// <summary>
        /// The slot number of the module in its rack.
        /// </summary>
        public int Number
        {
            get { return number; }
            set { Set(ref number, value); }
        }

        /// <summary>
        /// The device the module belongs to.
        /// </summary>
        public Guid ParentId
        {
            get { return parentId; }
            set { Set(ref parentId, value); }
        }
    }
}
