using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain.CMS
{
    /// <summary>
    /// A channel of a hydro unit.
    /// </summary>
    public class HydroChannel : Record
    {
        private Guid parentId;

        /// <summary>
        /// The record the channel belongs to.
        /// </summary>
        public Guid ParentId
        {
            get { return parentId; }
            set { Set(ref parentId, value); }
        }
    }
}
