using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A cylinder of a reciprocating compressor.
    /// </summary>
    public class RecipCylinder : Record
    {
        private Guid parentId;

        /// <summary>
        /// The record the cylinder belongs to.
        /// </summary>
        public Guid ParentId
        {
            get { return parentId; }
            set { Set(ref parentId, value); }
        }
    }
}
