using System.Runtime.Serialization;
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

        private Guid hydroAssetId;
        private Guid airGapChannelId;

        /// <summary>
        /// The asset the channel watches.
        /// </summary>
        public Guid HydroAssetId
        {
            get { return hydroAssetId; }
            set { Set(ref hydroAssetId, value); }
        }

        /// <summary>
        /// The rack channel that measures the air gap.
        /// </summary>
        public Guid AirGapChannelId
        {
            get { return airGapChannelId; }
            set { Set(ref airGapChannelId, value); }
        }

        /// <summary>
        /// The channel that AirGapChannelId names, from the store; null when it is not there.
        /// </summary>
        [IgnoreDataMember]
        public Channel AirGapChannel
        {
            get { return Store == null ? null : Store.Single<Channel>(AirGapChannelId); }
        }
    }
}
