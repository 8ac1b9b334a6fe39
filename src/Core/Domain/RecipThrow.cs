using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A throw of a reciprocating compressor.
    /// </summary>
    public class RecipThrow : Record
    {
        private string name;
        private Guid parentId;
        private int recipThrowType;

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }

        /// <summary>
        /// The asset the throw belongs to; empty for a throw of its own.
        /// </summary>
        public Guid ParentId
        {
            get { return parentId; }
            set { Set(ref parentId, value); }
        }

        /// <summary>
        /// The kind of throw; 1 is a throw that may be chosen whatever its parent.
        /// </summary>
        public int RecipThrowType
        {
            get { return recipThrowType; }
            set { Set(ref recipThrowType, value); }
        }
    }
}
