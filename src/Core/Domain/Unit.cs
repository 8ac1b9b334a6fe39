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

        /// <summary>
        /// The Id of the gigabytes unit.
        /// </summary>
        public static readonly Guid GigabytesId = new Guid("3f6c2a41-8d5e-4b7a-9c1f-0e2d4a6b8c10");
    }
}
