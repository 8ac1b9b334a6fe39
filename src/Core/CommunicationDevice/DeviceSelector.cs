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
        private readonly DeviceConnection connection;
        private Device activeDevice;
        private Device activeBefore;
        private bool isConnected;

        public DeviceSelector(ChannelWrapper<IDeviceService> channel, IStore store, IProgressEvents progressEvents, SecurityManager securityManager)
            : base("DeviceSelector", store)
        {
            this.channel = channel;
            connection = new DeviceConnection(channel, this);
            SecurityManager = securityManager;
            Selector = this;
            channel.Connected += c => UpdateConnection();
            progressEvents.ProgressFinished += (message, success) => UpdateConnection();
        }

        /// <summary>
        /// The program's device selector.
        /// </summary>
        public static DeviceSelector Selector { get; private set; }

        public SecurityManager SecurityManager { get; private set; }

        /// <summary>
        /// The device the client works with. The device chosen gets the device service's
        /// connection and this selector's security manager. Dropped (set to none: a file closed,
        /// a simulator stopped), it gives way to the device that was active before it, where that
        /// is still listed: the rack that was active before a file was opened.
        /// </summary>
        public Device ActiveDevice
        {
            get { return activeDevice; }
            set
            {
                var previous = activeDevice;
                if (value == null && previous != null)
                {
                    var before = activeBefore;
                    value = before == null ? null : Items.OfType<Device>().FirstOrDefault(d => d.Id == before.Id && d.Id != previous.Id);
                    activeBefore = null;
                }
                else if (previous != null && previous != value)
                {
                    activeBefore = previous;
                }
                if (previous != null && previous != value)
                {
                    NotifyOnlyChange(previous, () => previous.Status = CommunicationStatus.Disconnected);
                }
                if (value != null)
                {
                    value.Service = connection;
                    value.SecurityManager = SecurityManager;
                }
                activeDevice = value;
                Change("ActiveDevice");
                UpdateConnection();
            }
        }

        /// <summary>
        /// Whether the active device is connected; the remote rack connector clears it when it
        /// disconnects a remote rack.
        /// </summary>
        public bool IsConnected
        {
            get { return isConnected; }
            set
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
            var device = activeDevice;
            IsConnected = channel.IsConnected && device != null;
            if (device != null)
            {
                // The link's state is the client's own: it is shown, not written to the store,
                // where a write would send the whole store over the server's newer records.
                NotifyOnlyChange(device, () => device.Status = IsConnected ? CommunicationStatus.Connected : CommunicationStatus.Disconnected);
            }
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
