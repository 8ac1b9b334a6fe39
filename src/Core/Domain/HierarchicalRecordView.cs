using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A row of an add menu or association tree: a name, the record it stands for, and the
    /// command that adds what the row offers.
    /// </summary>
    public class HierarchicalRecordView : RecordView
    {
        private string name;
        private Record encapsulatedRecord;

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }

        /// <summary>
        /// The record the row stands for (a template the user may add from), or null.
        /// </summary>
        public Record EncapsulatedRecord
        {
            get { return encapsulatedRecord; }
            set { Set(ref encapsulatedRecord, value); }
        }

        /// <summary>
        /// The hint shown over the row.
        /// </summary>
        public string ToolTip { get; set; }

        /// <summary>
        /// Adds what the row offers; its parameter is the row.
        /// </summary>
        public ICommand SelectAddableMeasurement { get; set; }

        /// <summary>
        /// The rows are made by the add view models, not built from a store.
        /// </summary>
        public override IEnumerable<RecordView> Build(IStore store)
        {
            return Enumerable.Empty<RecordView>();
        }
    }
}
