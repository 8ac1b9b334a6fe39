using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The display order of a tag.
    /// </summary>
    public class TagOrder : Record
    {
        private Guid tagId;
        private TagType tagType;
        private int order;

        /// <summary>
        /// The tag whose place is given.
        /// </summary>
        public Guid TagId
        {
            get { return tagId; }
            set { Set(ref tagId, value); }
        }

        /// <summary>
        /// The level of the tag.
        /// </summary>
        public TagType TagType
        {
            get { return tagType; }
            set { Set(ref tagType, value); }
        }

        /// <summary>
        /// The place of the tag among those of its level on the displays.
        /// </summary>
        public int Order
        {
            get { return order; }
            set { Set(ref order, value); }
        }
    }
}
