using System;
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// The devices' way to the device service: requests go over its channel, and a device can be
    /// disconnected from the client.
    /// </summary>
    public class DeviceConnection
    {
        private readonly IFactory<IDeviceService> channel;
        private readonly IDeviceSelector selector;

        public DeviceConnection(IFactory<IDeviceService> channel, IDeviceSelector selector)
        {
            this.channel = channel;
            this.selector = selector;
        }

        /// <summary>
        /// Sends a request with its records to the module in the slot; returns the device's answer.
        /// </summary>
        public List<Record> Send(Resource resource, int slot, List<Record> records)
        {
            var answer = channel.Get().Send(resource, slot, RecordSerializer.ToBytes(records));
            return answer == null || answer.Length == 0 ? new List<Record>() : RecordSerializer.FromBytes(answer);
        }

        /// <summary>
        /// Drops the client's link to the device: it is no longer the active device (the selector
        /// makes the one active before it active again) and counts as disconnected. With
        /// stopSimulator (or for the simulator's device) the device service also stops simulating
        /// it.
        /// </summary>
        public void ForceDisconnect(Guid deviceId, bool stopSimulator = false)
        {
            var device = selector.Items.OfType<Device>().FirstOrDefault(d => d.Id == deviceId);
            if (stopSimulator || (device != null && device.ConnectionType == ConnectionType.SimulatorPort))
            {
                channel.Get().DeactivateSimulator();
            }
            if (device != null)
            {
                if (selector.ActiveDevice == device)
                {
                    selector.ActiveDevice = null;
                }
                device.Status = CommunicationStatus.Disconnected;
            }
        }
    }
}
