/*
 * Keeps whether the relays are the item the user works with, and raises PropertyChanged on every
 * set so the bindings follow it.
 */
using System.ComponentModel;

namespace Normevex.Core.Client.Display
{
    /// <summary>
    /// The rack's relays as the details screen shows them.
    /// </summary>
    public class RelayDisplay : IActiveItem, INotifyPropertyChanged
    {
        private bool activeItem;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool ActiveItem
        {
            get { return activeItem; }
            set
            {
                activeItem = value;
                // Raised even when the value is unchanged, naming the property by a literal
                // string.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ActiveItem"));
            }
        }
    }
}
