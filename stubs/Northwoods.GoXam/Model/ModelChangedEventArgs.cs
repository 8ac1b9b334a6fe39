// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam.Model
{
    using System.ComponentModel;

    /// <summary>
    /// Describes one change of a model or of a node or link data. It is a
    /// <see cref="PropertyChangedEventArgs"/> so that node and link data can raise it as their
    /// PropertyChanged with the old and new values.
    /// </summary>
    public class ModelChangedEventArgs : PropertyChangedEventArgs
    {
        public ModelChangedEventArgs(ModelChange change, string propertyName, object data, object oldValue, object newValue)
            : base(propertyName)
        {
            this.Change = change;
            this.Data = data;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        /// <summary>
        /// The kind of change.
        /// </summary>
        public ModelChange Change { get; private set; }

        /// <summary>
        /// The node or link data concerned, or the transaction name for a transaction change.
        /// </summary>
        public object Data { get; private set; }

        public object OldValue { get; private set; }

        public object NewValue { get; private set; }

        public override string ToString()
        {
            if (this.PropertyName == null)
            {
                return string.Format("{0}: {1}", this.Change, this.Data);
            }
            return string.Format("{0} {1}: {2} -> {3} ({4})", this.Change, this.PropertyName, this.OldValue, this.NewValue, this.Data);
        }
    }
}
