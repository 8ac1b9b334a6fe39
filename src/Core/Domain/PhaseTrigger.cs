using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A phase reference (keyphasor) input.
    /// </summary>
    public class PhaseTrigger : Record
    {
        private Guid channelId;

        /// <summary>
        /// The channel that carries the trigger.
        /// </summary>
        public Guid ChannelId
        {
            get { return channelId; }
            set { Set(ref channelId, value); }
        }
    }
}
