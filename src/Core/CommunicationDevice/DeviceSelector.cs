using System.Linq;
using Normevex.Core.Client;
using Normevex.Core.Interfaces;
using Normevex.Core.Wcf;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// Lists the devices of its store and keeps the first as the active device; the device counts
    /// as connected while the device service's channel is open. The last one made is the
    /// program's selector.
    /// </summary>
    public class DeviceSelector : ViewModel<Device>, IDeviceSelector
    {
        private readonly ChannelWrapper<IDeviceService> channel;
        private Device activeDevice;
        private bool isConnected;

        public DeviceSelector(ChannelWrapper<IDeviceService> channel, IStore store, IProgressEvents progressEvents, SecurityManager securityManager)
            : base("DeviceSelector", store)
        {
            this.channel = channel;
            SecurityManager = securityManager;
            Selector = this;
            channel.Connected += c => UpdateConnection();
            progressEvents.ProgressFinished += (message, success) => UpdateConnection();
        }

        /// <summary>
        /// The program's device selector.
        /// </summary>
        public static IDeviceSelector Selector { get; private set; }

        public SecurityManager SecurityManager { get; private set; }

        public Device ActiveDevice
        {
            get { return activeDevice; }
            private set
            {
                activeDevice = value;
                Change("ActiveDevice");
                UpdateConnection();
            }
        }

        public bool IsConnected
        {
            get { return isConnected; }
            private set
            {
                if (isConnected == value) return;
                isConnected = value;
                Change("IsConnected");
            }
        }

        /// <summary>
        /// Reads the channel's state again, for the poller of whoever shows the connection.
        /// </summary>
        public void UpdateConnection()
        {
            IsConnected = channel.IsConnected && activeDevice != null;
        }

        protected override void OnItemsLoaded()
        {
            if (activeDevice == null || !Items.Contains(activeDevice))
            {
                ActiveDevice = Items.OfType<Device>().FirstOrDefault();
            }
        }
    }
}
