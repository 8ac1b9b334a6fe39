using System;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Makes the connected rack collect its waveforms on every pass of a poller, whatever the
    /// rack's own collection schedule, so that the maintenance application always sees recent
    /// waveforms. Nothing is asked of a read-only or disconnected device.
    /// </summary>
    public class ForceWaveformCollection : IClientService
    {
        private readonly IPoller poller;

        public ForceWaveformCollection(IPoller poller)
        {
            this.poller = poller;
        }

        /// <summary>
        /// Starts forcing the collection at the poller's rate.
        /// </summary>
        public void Start()
        {
            poller.Loop(Collect);
        }

        private void Collect()
        {
            var selector = DeviceSelector.Selector;
            if (selector == null || !selector.IsConnected)
            {
                return;
            }
            var device = selector.ActiveDevice;
            if (device == null || device.IsReadOnly || device.Status != CommunicationStatus.Connected)
            {
                return;
            }
            try
            {
                device.Set(Resource.CollectWaveforms);
            }
            catch (Exception ex)
            {
                ex.Log("Forced waveform collection failed");
            }
        }
    }
}
