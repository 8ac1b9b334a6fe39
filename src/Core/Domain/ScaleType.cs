using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A scale (unit set) preference.
    /// </summary>
    public class ScaleType : Record
    {
        private Guid unitSetId;

        /// <summary>
        /// The unit set the user prefers values shown in.
        /// </summary>
        public Guid UnitSetId
        {
            get { return unitSetId; }
            set { Set(ref unitSetId, value); }
        }
    }
}
