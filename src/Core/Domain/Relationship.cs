using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A link from a parent record to a child record.
    /// </summary>
    public class Relationship : Record
    {
        private Guid parentId;
        private Guid childId;
        private RelationshipTypes relationshipType;
        private Guid typeId;

        public Guid ParentId
        {
            get { return parentId; }
            set { Set(ref parentId, value); }
        }

        public Guid ChildId
        {
            get { return childId; }
            set { Set(ref childId, value); }
        }

        /// <summary>
        /// What the link means.
        /// </summary>
        public RelationshipTypes RelationshipType
        {
            get { return relationshipType; }
            set { Set(ref relationshipType, value); }
        }

        /// <summary>
        /// The Id of the RelationshipType record that describes the link.
        /// </summary>
        public Guid TypeId
        {
            get { return typeId; }
            set { Set(ref typeId, value); }
        }

        private int order;

        /// <summary>
        /// The place of the child among the parent's inputs, from 0.
        /// </summary>
        public int Order
        {
            get { return order; }
            set { Set(ref order, value); }
        }
    }
}
