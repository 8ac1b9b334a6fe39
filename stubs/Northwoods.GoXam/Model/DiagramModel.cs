// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam.Model
{
    using System;

    /// <summary>
    /// What a <see cref="Diagram"/> shows: the settings and change notification that every model
    /// shares.
    /// </summary>
    public abstract class DiagramModel
    {
        private int transactionLevel;

        /// <summary>
        /// Raised for every change of the model's contents and for each transaction started or
        /// committed. The sender is the model.
        /// </summary>
        public event EventHandler<ModelChangedEventArgs> Changed;

        /// <summary>
        /// Whether the user may edit the model through its diagram (deleting the selection, for
        /// one). Code may always change it.
        /// </summary>
        public bool Modifiable { get; set; }

        /// <summary>
        /// Whether changes should be recorded for undo. There is no undo here: the setting is only
        /// kept.
        /// </summary>
        public bool HasUndoManager { get; set; }

        /// <summary>
        /// Opens a transaction; transactions nest. Raises Changed with the name.
        /// </summary>
        public bool StartTransaction(string name)
        {
            this.transactionLevel++;
            this.RaiseChanged(new ModelChangedEventArgs(ModelChange.StartedTransaction, null, name, null, null));
            return true;
        }

        /// <summary>
        /// Closes the innermost transaction and raises Changed with the name. Returns false when no
        /// transaction is open.
        /// </summary>
        public bool CommitTransaction(string name)
        {
            if (this.transactionLevel == 0)
            {
                return false;
            }
            this.transactionLevel--;
            this.RaiseChanged(new ModelChangedEventArgs(ModelChange.CommittedTransaction, null, name, null, null));
            return true;
        }

        protected void RaiseChanged(ModelChangedEventArgs e)
        {
            var handler = this.Changed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Takes a node or link data out of the model, as the diagram does when the user deletes
        /// its part.
        /// </summary>
        internal abstract void RemovePartData(object data);
    }
}
