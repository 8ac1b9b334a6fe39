// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam.Model
{
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// The data of one node in a <see cref="GraphLinksModel{TNodeData, TNodeKey, TPort, TLinkData}"/>:
    /// a key that identifies it and a category naming its kind.
    /// </summary>
    public class GraphLinksModelNodeData<TKey> : INotifyPropertyChanged
    {
        private TKey key;
        private string category;

        /// <summary>
        /// Raised with a <see cref="ModelChangedEventArgs"/> that carries the old and new values.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Identifies the node in its model; links name their ends by it.
        /// </summary>
        public TKey Key
        {
            get
            {
                return this.key;
            }
            set
            {
                if (EqualityComparer<TKey>.Default.Equals(this.key, value))
                {
                    return;
                }
                var old_value = this.key;
                this.key = value;
                this.RaisePropertyChanged("Key", old_value, value);
            }
        }

        /// <summary>
        /// The kind of node, which chooses how it would be drawn.
        /// </summary>
        public string Category
        {
            get
            {
                return this.category;
            }
            set
            {
                if (this.category == value)
                {
                    return;
                }
                var old_value = this.category;
                this.category = value;
                this.RaisePropertyChanged("Category", old_value, value);
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the named property, whether or not the values differ.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName, object oldValue, object newValue)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new ModelChangedEventArgs(ModelChange.ChangedProperty, propertyName, this, oldValue, newValue));
            }
        }
    }
}
