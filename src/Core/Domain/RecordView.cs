using System.Collections.Generic;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A row that joins records of a store for a screen (a bearing with its train and case, a
    /// channel with its module and transducer). A store asked for the records of a view's type
    /// answers with the views that the view builds over its records; a view is never stored.
    /// </summary>
    public abstract class RecordView : Record
    {
        /// <summary>
        /// The views of this kind over the records of the store.
        /// </summary>
        public abstract IEnumerable<RecordView> Build(IStore store);
    }
}
