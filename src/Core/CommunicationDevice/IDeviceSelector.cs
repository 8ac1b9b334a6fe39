using System.Collections.ObjectModel;
using Normevex.Core.Model;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// Chooses the rack that the client works with and tells whether it is connected.
    /// </summary>
    public interface IDeviceSelector
    {
        /// <summary>
        /// The device the client works with; setting it connects the client to that device.
        /// </summary>
        Device ActiveDevice { get; set; }

        bool IsConnected { get; }

        ObservableCollection<Record> Items { get; }
    }
}
