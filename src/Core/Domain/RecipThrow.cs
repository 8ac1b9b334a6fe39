using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A throw of a reciprocating compressor.
    /// </summary>
    public class RecipThrow : Record
    {
        private Guid parentId;

        /// <summary>
        /// The record the throw belongs to.
        /// </summary>
        public Guid ParentId
        {
            get { return parentId; }
            set { Set(ref parentId, value); }
        }
    }
}
