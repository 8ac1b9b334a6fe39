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

        private string name;
        private Guid recipThrowId;
        private Guid channelId;
        private int number;

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }

        /// <summary>
        /// The throw the cylinder is on.
        /// </summary>
        public Guid RecipThrowId
        {
            get { return recipThrowId; }
            set { Set(ref recipThrowId, value); }
        }

        /// <summary>
        /// The channel that measures the cylinder.
        /// </summary>
        public Guid ChannelId
        {
            get { return channelId; }
            set { Set(ref channelId, value); }
        }

        /// <summary>
        /// The cylinder's number on its throw.
        /// </summary>
        public int Number
        {
            get { return number; }
            set { Set(ref number, value); }
        }
    }
}
