using System.Collections.ObjectModel;
using Normevex.Core.Model;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// Chooses the rack that the client works with and tells whether it is connected.
    /// </summary>
    public interface IDeviceSelector
    {
        Device ActiveDevice { get; }

        bool IsConnected { get; }

        ObservableCollection<Record> Items { get; }
    }
}
