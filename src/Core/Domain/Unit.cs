using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A unit of measure.
    /// </summary>
    public class Unit : Record
    {
        private Guid conversionUnitId;

        /// <summary>
        /// The unit this one converts to and from; units with the same one measure the same quantity.
        /// </summary>
        public Guid ConversionUnitId
        {
            get { return conversionUnitId; }
            set { Set(ref conversionUnitId, value); }
        }
    }
}
