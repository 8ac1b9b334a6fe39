/*
 * Drives a debug screen that shows trace output as rows and can send an enlarged configuration to
 * the device. An OutTraceListener added at construction passes each trace write to UpdateText,
 * which splits it on '|' and adds it to Items on the UI thread. SendBFC reads the configuration
 * streams for the active device's slot, pads each with extra process variables and writes them
 * back one slot at a time.
 */
using Normevex.Client.Modules;
using Normevex.Core.Client;
using Normevex.Core.Client.Helpers;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Threading.Tasks;
using System.Windows.Forms;
using Normevex.Client.ViewModels;
using System.Windows.Input;
using Normevex.Core;
using Message = Normevex.Core.Domain.Message;


namespace Normevex.Client.ViewModels
{
    public class DebugViewModel : ViewModel
    {

        /// <summary>
        /// Items is cleared when it holds more than this, so it peaks at 10001 rows before starting
        /// over.
        /// </summary>
        public const int MaxItems = 10000;
        public ObservableCollection<string[]> Items { get; set; }

        public DebugViewModel()
        {
            Items = new ObservableCollection<string[]>();
            NameId = "Debug";
            TraceListeners();
            SendBFC = new DelegateCommand<string>(s => true, ExecuteSendBFC);
        }

        public ICommand SendBFC { get; set; }

        public void ExecuteSendBFC(string nothing)
        {
            try
            {
                Task.Factory.StartAction(() =>
                {
                    var sendCommand = new SendCommand(All.AllStores[Stores.ThisDevice], All.AllStores[Stores.DeviceConfig], All.AllStores[Stores.Config]);
                    var results = sendCommand.GetStreams(DeviceSelector.Selector.ActiveDevice.SlotNumber, false, false);

                    foreach (var sendInfo in results)
                    {
                        var items = sendInfo.Item2.ToObjects<Record>();

                        var bigConfig = new List<Record>(items);

                        // Adds 1280 process variables with fresh Ids to each slot's records, so
                        // the stream sent is larger than the stored configuration.
                        1280.Times(t => bigConfig.Add(new ProcessVariable { Id = Guid.NewGuid() }));

                        var stream = new MemoryStream();
                        Serializer.Serialize(stream, bigConfig);
                        // Serialization leaves the position at the end, so it is reset to make the
                        // stream readable from the start.
                        stream.Position = 0;
                        // Wait makes each slot finish before its message box and before the next
                        // slot is sent.
                        DeviceSelector.Selector.ActiveDevice.SetStream(Resource.Config, stream, sendInfo.Item1.SlotNumber).Wait();
                        MessageBox.Show("Completed Send Slot: ".AppendAfter(sendInfo.Item1.SlotNumber.ToString()).AppendAfter(" Size: ").AppendAfter(stream.Length.ToString()));
                    }

                    MessageBox.Show("All Completed");
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Send Error");
                Log.AtError(ex.Message);
            }
        }


        protected override void LoadData()
        {


        }


        protected override void ClearData()
        {

        }

        public void TraceListeners()
        {
            // Each call adds another listener, so calling this twice would deliver every trace
            // message twice.
            Trace.Listeners.Add(new OutTraceListener(UpdateText));
            Log.Lap("Startup", "Starting trace", true);
        }

        private void UpdateText(string message)
        {
            Task.Factory.StartAction(() =>
            {
                UI.Update(() =>
                {
                    string[] items = message
                        .Split(new[] { '|' });

                    // Messages with fewer than three '|'-separated fields are dropped.
                    if (items.Length >= 3)
                    {
                        if (Items.Count > MaxItems)
                        {
                            Items.Clear();
                        }
                        Items.Add(items);
                    }
                }, "");
            });
        }
    }
}
