// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam.Model
{
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// The data of one link in a <see cref="GraphLinksModel{TNodeData, TNodeKey, TPort, TLinkData}"/>:
    /// it runs from the node keyed <see cref="From"/> to the port <see cref="ToPort"/> of the node
    /// keyed <see cref="To"/>.
    /// </summary>
    public class GraphLinksModelLinkData<TNodeKey, TPort> : INotifyPropertyChanged
    {
        private TNodeKey from;
        private TNodeKey to;
        private TPort toPort;

        /// <summary>
        /// Raised with a <see cref="ModelChangedEventArgs"/> that carries the old and new values.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The key of the node the link starts at.
        /// </summary>
        public TNodeKey From
        {
            get
            {
                return this.from;
            }
            set
            {
                if (EqualityComparer<TNodeKey>.Default.Equals(this.from, value))
                {
                    return;
                }
                var old_value = this.from;
                this.from = value;
                this.RaisePropertyChanged("From", old_value, value);
            }
        }

        /// <summary>
        /// The key of the node the link ends at.
        /// </summary>
        public TNodeKey To
        {
            get
            {
                return this.to;
            }
            set
            {
                if (EqualityComparer<TNodeKey>.Default.Equals(this.to, value))
                {
                    return;
                }
                var old_value = this.to;
                this.to = value;
                this.RaisePropertyChanged("To", old_value, value);
            }
        }

        /// <summary>
        /// The port of the <see cref="To"/> node that the link ends at.
        /// </summary>
        public TPort ToPort
        {
            get
            {
                return this.toPort;
            }
            set
            {
                if (EqualityComparer<TPort>.Default.Equals(this.toPort, value))
                {
                    return;
                }
                var old_value = this.toPort;
                this.toPort = value;
                this.RaisePropertyChanged("ToPort", old_value, value);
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
