/*
 * Backs a channel details panel and holds the channel and measurement being shown, raising a
 * change notification when either is set. Two commands each send a single record to the active
 * device for the channel's module slot. Toggling bypass sends a control command on the BORD
 * resource, and forcing waveforms sends a channel reference on the CollectWaveforms resource. Both
 * run off the UI thread behind a busy window that a UI continuation closes, and both are disabled
 * while the connected active device is read-only. Button visibilities are built by a shared
 * bool-to-Visibility converter.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.Client.Helpers;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.UDR;
using ControlCommand = Normevex.Core.Domain.ControlCommand;

namespace Normevex.Client.ViewModels
{
    public class ChannelDetailsViewModel : ViewModel
    {
        private Channel channelContext;
        public ICommand ToggleBypassChannelDetails { get; set; }
        public ICommand ForceWaveformChannelDetails { get; set; }

        public ChannelDetailsViewModel()
        {
            this.NameId = "Channel";
            // The can-execute lambdas ignore their string argument and only check whether the
            // connection is read-only.
            this.ToggleBypassChannelDetails = new DelegateCommand<string>(s => !this.IsConnectionReadOnly, this.ExecuteToggleBypassChannelDetails);
            this.ForceWaveformChannelDetails = new DelegateCommand<string>(s => !this.IsConnectionReadOnly, this.ExecuteForceWaveformChannelDetails);
        }

        private Normevex.Core.Client.Helpers.BoolVisibilityConverter boolVisibilityConverter = new Normevex.Core.Client.Helpers.BoolVisibilityConverter();

        private bool IsConnectionReadOnly
        {
            get
            {
                // Without a selector or a connection the result stays false, so the commands
                // remain enabled.
                var result = false;
                if (DeviceSelector.Selector.IsNotNull() && DeviceSelector.Selector.IsConnected)
                {
                    result = DeviceSelector.Selector.ActiveDevice.IsReadOnly;
                }
                return result;
            }
            // Assignments are discarded; the value is always recomputed from the device selector.
            set { }
        }


        public Channel ChannelContext
        {
            get { return this.channelContext; }
            set
            {
                this.channelContext = value;
                // The name is taken from a lambda, so it stays correct if the property is renamed.
                this.Notify(PropertyExtension.PropertyName<ChannelDetailsViewModel>(p => p.ChannelContext));
                // The reset held values button follows the channel shown.
                this.Notify("ResetHeldValuesButtonVisibility");
            }
        }

        private Measurement measurementContext;

        public Measurement MeasurementContext
        {
            get { return measurementContext; }
            set
            {
                this.measurementContext = value;
                this.Notify(PropertyExtension.PropertyName<ChannelDetailsViewModel>(p => p.MeasurementContext));
            }
        }

        public void ExecuteToggleBypassChannelDetails(string s)
        {
            // The new state is the inverse of the current one: a bypassed channel sends Enabled
            // false, and an unbypassed one sends true.
            var enableBypass = !ChannelContext.ChannelDisplay.ChannelIsBypassed;
            var resource = Core.CommunicationDevice.Resource.BORD;
            // The command's status word gets this single bit ORed in; e.g. a Status of 0 becomes 1
            // << 25.
            uint bypassFlag = 1 << 25;
            var cmd = new Normevex.Core.Domain.ControlCommand();
            cmd.Status |= bypassFlag;
            cmd.Enabled = enableBypass;
            cmd.Id = ChannelContext.Id;
            var window = UI.Busy();
            Task.Factory.StartAction(() =>
            {
                try
                {
                    // Waiting blocks the background task, so the busy window is closed only after
                    // the device call has finished or thrown.
                    var msg = DeviceSelector.Selector.ActiveDevice.SetStream(resource, new System.Collections.Generic.List<Core.Model.Record> { cmd }.ToStream(),
                    ChannelContext.Module.SlotNumber);
                    msg.Wait();
                }
                catch (Exception ex)
                {
                    // On failure the busy window is closed here, the error is logged and the user
                    // is told that the bypass did not change.
                    UI.NotBusy(window);
                    ex.Log("Bypass of channel " + ChannelContext.Name + " failed");
                    UI.Notifier?.NotifyUI("UpdateFailed".Translate());
                }
            }).UIUpdate(() =>
            {
                UI.NotBusy(window);
            });
        }

        /// <summary>
        /// Makes the channel's module collect the channel's waveforms now: a reference to the
        /// channel goes to its module's slot, off the UI thread behind the busy window, as a bypass
        /// change does. A failure is logged.
        /// </summary>
        public void ExecuteForceWaveformChannelDetails(string s)
        {
            // The channel is captured before the task starts, so the request and the log text use
            // it even if ChannelContext changes meanwhile.
            var channel = ChannelContext;
            var window = UI.Busy();
            Task.Factory.StartAction(() =>
            {
                try
                {
                    // Each request gets a fresh Guid as its record id.
                    var reference = new ChannelReference { ChannelId = channel.Id, Id = Guid.NewGuid() };
                    DeviceSelector.Selector.ActiveDevice.SetStream(Core.CommunicationDevice.Resource.CollectWaveforms,
                        new System.Collections.Generic.List<Core.Model.Record> { reference }.ToStream(), channel.Module.SlotNumber).Wait();
                }
                catch (Exception ex)
                {
                    ex.Log("Forcing the waveforms of channel " + channel.Name + " failed");
                }
            }).UIUpdate(() => UI.NotBusy(window));
        }

        public Visibility BypassButtonVisibility
        {
            get
            {
                // The bypass button shows only when neither the FrontPanel nor the PCFrontPanel
                // flag is set.
                return (Visibility)this.boolVisibilityConverter.Convert(!Core.CommunicationDevice.Device.FrontPanel && !Core.CommunicationDevice.Device.PCFrontPanel, null, null, null);
            }
        }

        public Visibility ResetHeldValuesButtonVisibility
        {
            get
            {
                // Reads through ChannelContext, so the visibility is re-raised whenever that
                // context is set.
                return (Visibility)this.boolVisibilityConverter.Convert(ChannelContext.ChannelDisplay.ChannelContainsHoldableMeasurementValues, null, null, null);
            }
        }

        /// <summary>
        /// Both overrides are empty: the panel's content comes only through ChannelContext and
        /// MeasurementContext.
        /// </summary>
        protected override void LoadData()
        {

        }

        protected override void ClearData()
        {

        }
    }
}
