using System.ComponentModel;
using System.Runtime.CompilerServices;
using Normevex.Core.Domain;

namespace Normevex.Core.Client.Display
{
    /// <summary>
    /// How a screen shows one channel: whether it is bypassed and holds held values, and whether
    /// it is the item shown in the details screen.
    /// </summary>
    public class ChannelDisplay : IActiveItem, INotifyPropertyChanged
    {
        private bool activeItem;
        private bool channelIsBypassed;
        private bool channelContainsHoldableMeasurementValues;

        public ChannelDisplay(Channel parent)
        {
            Parent = parent;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The channel shown.
        /// </summary>
        public Channel Parent { get; private set; }

        public bool ActiveItem
        {
            get { return activeItem; }
            set { Set(ref activeItem, value); }
        }

        public bool ChannelIsBypassed
        {
            get { return channelIsBypassed; }
            set { Set(ref channelIsBypassed, value); }
        }

        public bool ChannelContainsHoldableMeasurementValues
        {
            get { return channelContainsHoldableMeasurementValues; }
            set { Set(ref channelContainsHoldableMeasurementValues, value); }
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string property = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
