using System;

namespace Normevex.Core.Model
{
    /// <summary>
    /// What a record stands for in a query: besides its own type, the type it derives from, so
    /// that a view model of a derived or joined record type is matched by records of its base.
    /// </summary>
    public class RecordQuery
    {
        public RecordQuery(Type derivedFrom)
        {
            DerivedFrom = derivedFrom;
        }

        /// <summary>
        /// The base type of the record's type.
        /// </summary>
        public Type DerivedFrom { get; private set; }
    }
}
