using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A bearing of a machine train.
    /// </summary>
    public class Bearing : Record
    {
        private string name;
        private Guid firstChannelId;
        private Guid secondChannelId;
        private Guid moduleId;

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }

        /// <summary>
        /// The channel that measures the bearing first; empty when unlinked.
        /// </summary>
        public Guid FirstChannelId
        {
            get { return firstChannelId; }
            set { Set(ref firstChannelId, value); }
        }

        /// <summary>
        /// The channel that measures the bearing second; empty when unlinked.
        /// </summary>
        public Guid SecondChannelId
        {
            get { return secondChannelId; }
            set { Set(ref secondChannelId, value); }
        }

        /// <summary>
        /// The module (the primary SAM) that evaluates the bearing.
        /// </summary>
        public Guid ModuleId
        {
            get { return moduleId; }
            set { Set(ref moduleId, value); }
        }
    }
}
