using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Normevex.Core.Domain.DataRecords;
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

        private readonly Data data = new Data();

        /// <summary>
        /// The live value and status of the tag, as the display configuration last received them
        /// for its Id: what the at-a-glance screens show for it. Not stored.
        /// </summary>
        [IgnoreDataMember]
        public Data Data
        {
            get { return data; }
        }

        /// <summary>
        /// The channel the tag names (SourceId), from the tag's store, as the at-a-glance screens
        /// draw it: none when the store holds no such channel.
        /// </summary>
        [IgnoreDataMember]
        public List<Channel> Channels
        {
            get { return Store == null ? new List<Channel>() : Store.All(new Channel()).Where(c => c.Id == SourceId).ToList(); }
        }
    }
}
