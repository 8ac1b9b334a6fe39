using System.ComponentModel;
using Normevex.Core.Domain;

namespace Normevex.Core.Client.Display
{
    /// <summary>
    /// A BNC signal output and the channel assigned to it.
    /// </summary>
    public class BNCAssignment : IActiveItem, INotifyPropertyChanged
    {
        private bool activeItem;

        public BNCAssignment(Channel assignment)
        {
            Assignment = assignment;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The channel whose signal the output carries.
        /// </summary>
        public Channel Assignment { get; private set; }

        public bool ActiveItem
        {
            get { return activeItem; }
            set
            {
                activeItem = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ActiveItem"));
            }
        }
    }
}
