using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A request about one channel, sent to its module.
    /// </summary>
    public class ChannelReference : Record
    {
        private Guid channelId;

        public Guid ChannelId
        {
            get { return channelId; }
            set { Set(ref channelId, value); }
        }
    }
}
