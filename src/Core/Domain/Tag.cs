using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A named tag that groups records, such as an asset level.
    /// </summary>
    public class Tag : Record
    {
        /// <summary>
        /// The id of the tag that stands for the whole rack, the default source of an input block.
        /// </summary>
        public static readonly Guid TheRack = new Guid("3f1c9a70-52d4-4e8b-9d61-0c7a2e5b8f10");

        private Guid sourceId;
        private TagType tagType;

        /// <summary>
        /// The record the tag belongs to, such as the channel of a train or case tag.
        /// </summary>
        public Guid SourceId
        {
            get { return sourceId; }
            set { Set(ref sourceId, value); }
        }

        /// <summary>
        /// What the tag names.
        /// </summary>
        public TagType TagType
        {
            get { return tagType; }
            set { Set(ref tagType, value); }
        }
    }
}
