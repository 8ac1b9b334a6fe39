/*
 * A front-panel view model that binds commands for powering off the display, acknowledging device
 * events and clearing latched status, saving a diagnostics file, opening and closing a saved file,
 * and a stress routine that repeatedly writes measurement data. Long-running work goes to
 * background tasks, UI changes are marshalled through UI.Update, and the busy token is released in
 * UIUpdate continuations. Opening a file switches the active device to the file-transfer device
 * and loads the file's records into the shared stores and the data service. Closing clears
 * FileName and disconnects that device. OnConnectionChange re-queries the commands whose
 * availability depends on the connection or on the open file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Fluent;
using Normevex.Core;
using Normevex.Core.Domain;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Extensions;
using Normevex.Core.Client;
using Normevex.Core.Client.Helpers;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Model;
using Normevex.Core.Wcf;
using Normevex.Core.Interfaces;
using Normevex.Core.Interfaces.Factories;

namespace Normevex.Client.ViewModels
{
    public class FrontPanelApplication : NormevexApplication
    {
        /// <summary>
        /// Receives the Data records read from an opened file; it is not used anywhere else here.
        /// </summary>
        private readonly IDataService dataService;

        public FrontPanelApplication(string[] resources, IEnumerable<ViewModel> viewModels, ViewModel bncViewModel, ViewModel simulatorStarterViewModel, ViewModel fpDirectRemoteConnectorViewModel, ViewModel detailsScreenViewModel, IStore store, IDeviceSelector deviceSelector, IDataService dataService)
            : base(resources, deviceSelector, viewModels, null, store,null,null,null,null)
        {
            // AcknowledgeEvents is only available while connected, and CloseFile only while
            // FileName is non-empty. PowerOff, Open and StressTheSAM are always available. These
            // predicates are evaluated on demand, so OnConnectionChange must call Changed to
            // refresh them.
            AcknowledgeEvents = new DelegateCommand<string>(IsConnected, ExecuteAcknowledgeEvents);            
            PowerOff = new DelegateCommand<string>(s=> true, OnPowerOff);
            BNCViewModel = bncViewModel;
            SimulatorStarterViewModel = simulatorStarterViewModel;
            DirectRemoteConnectionViewModel = fpDirectRemoteConnectorViewModel;
            DetailsScreenViewModel = detailsScreenViewModel;
            Open = new DelegateCommand<string>(s => true, ExecuteOpen);
            CloseFile = new DelegateCommand<string>(s => FileName != String.Empty, ExecuteCloseFile);
            StressTheSAM = new DelegateCommand<string>(s => true, ExecuteStressIt);
            this.dataService = dataService;
        }



        public ViewModel DetailsScreenViewModel { get; set; }

        public ViewModel BNCViewModel { get; set; }

        public ViewModel SimulatorStarterViewModel { get; set; }

        public ViewModel DirectRemoteConnectionViewModel { get; set; }




        public ICommand AcknowledgeEvents { get; set; }

        public ICommand PowerOff { get; set; }

        public ICommand CloseFile { get; set; }

        public ICommand StressTheSAM { get; set; }

        #region command handlers
        public void OnPowerOff(string nothing)
        {
            // The dialog's message asks the user to confirm. The action handed to Progress issues
            // an immediate Windows shutdown and then ends this process.
            var progress = new Progress(Progress.PowerDsiplayOffProgressType, null, null, () =>
            {
                Process.Start("shutdown", "-s -t 0");
                Environment.Exit(0);
            })
            {
                Message = "Power off Display?\nPower must be cycled to restore display.",
                TotalSteps = 3,
                CloseEnabled = true,
                UpdateEnabled = true,
            };
            // Any progress dialog already open is closed first, so the confirmation is the only
            // ProgressViewer shown.
            UI.CloseDialog<ProgressViewer>();
            UI.GetWindow<ProgressViewer>(progress).ShowDialog();
        }

        public void ExecuteStressIt(string nothing)
        {
            // tmm_slot and event_count are captured by the loop and carry over from one pass to
            // the next. tmm_slot locks onto the first module found with a TMM channel, and
            // event_count holds the event count at the last dump.
            int? tmm_slot = null;
            var event_count = 0;
            Task.Factory.StartAction(() =>
            {
                // Channels are grouped by ModuleId so that each module's values go out in one
                // SetStream call for its slot.
                var groupedchannels = All.AllStores[Stores.ChannelStore].All(new Channel()).GroupBy(c => c.ModuleId);
                var value_flop = true;
                for (var i = 0; i < 1000000; i++)
                {
                    foreach (var moduleChannels in groupedchannels)
                    {
                        var data = new List<Data>();
                        var slot = moduleChannels.First().Parent.SlotNumber;
                        // Until a TMM module is found, every module is scanned. After that,
                        // modules in other slots are skipped.
                        if (tmm_slot != null && tmm_slot != slot)
                        {
                            continue;
                        }
                        foreach (var c in moduleChannels)
                        {
                            if (c.Parent.TypeId.IsModuleOfTypeTMM())
                            {
                                tmm_slot = slot;
                                foreach (var m in c.MeasurementsConfig)
                                {
                                    // Each pass alternates between two cases. One sends every
                                    // measurement's Maximum with one status bit. The other sends
                                    // Minimum plus 0.09 with a different bit. With Minimum 4 and
                                    // Maximum 20, passes alternate 20, 4.09, 20 and so on.
                                    data.Add(new Data { Id = m.Id, Value = value_flop ? m.Maximum : m.Minimum + 0.09f, Status = (uint)(value_flop ? (1 << 1) : (1 << 6)) });
                                }
                            }
                        }
                        if (data.Count > 0)
                        {
                            try
                            {
                                if (DeviceSelector.IsConnected)
                                {
                                    Log.AtInfo("Writing Debug Data");
                                    DeviceSelector.ActiveDevice.SetStream(Resource.Data, data.ToStream(), slot).Wait();
                                }
                                // The pause happens after every module that produced data, even
                                // when nothing was written because the device is disconnected.
                                Thread.Sleep(1500);
                                // Every hundredth pass, including the first, the stored
                                // text-stream events are compared with the last count. They are
                                // only dumped to a new GUID-named .met file in the working
                                // directory when the count changed. With zero events and
                                // event_count starting at 0, no file is written.
                                if (i % 100 == 0)
                                {
                                    var store_data = All.AllStores[Stores.StoredEventStore].All(new EventView()).Where(e => e.EventType == Resource.EventTextStream);
                                    if (store_data.Count() != event_count)
                                    {
                                        using (var f = File.Open(Guid.NewGuid().ToString() + ".met", FileMode.Create))
                                        {
                                            var metFile = new MetFile(MetFileType.Data);
                                            metFile.ToStream(f, store_data.ToStream());
                                        }
                                        event_count = store_data.Count();
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // The slot is reported one-based in the log message.
                                e.Log("Failed to Set data for measurement " + (slot + 1));
                            }
                        }
                    }
                    value_flop = !value_flop;
                }

            });

        }

        /// <summary>
        /// Both device calls run off the UI thread while the busy indicator is shown. The
        /// notification runs afterwards on the UI thread.
        /// </summary>
        public void ExecuteAcknowledgeEvents(string nothing)
        {
            var busy = UI.Busy(true);
            var attempted = String.Empty;
            Task.Factory.StartNew(() =>
            {
                attempted = SendAcknowledgeEvents();
                var unlatched = ResetLatchedStatus();
                // An acknowledge failure takes precedence in the message. The unlatch failure is
                // only reported when both acknowledge calls succeeded, for example "<UnlatchStatus
                // name> Failed".
                attempted = attempted.Length > 0 ? attempted : unlatched;
            }).UIUpdate(() =>
            {
                UI.NotBusy(busy, true);
                if (attempted.Length > 0)
                {
                    UI.Notifier.Notify = attempted + " Failed";
                }
                else
                {
                    UI.Notifier.Notify = StringTable.Get("AcknowledgedEvents");
                }
            });
        }

        /// <summary>
        /// Returns the name of the unlatch resource if any module failed, or an empty string if all
        /// succeeded.
        /// </summary>
        private string ResetLatchedStatus()
        {
            var attempted = String.Empty;
            try
            {
                var modules = All.AllStores[Stores.ModuleInformationStore].All(new ModuleInformation()).ToList();
                foreach (var module in modules)
                {
                    // Modules numbered 101, 102, 201 and 202 are not sent the unlatch request.
                    if (module.Number != 101 && module.Number != 102 && module.Number != 201 && module.Number != 202)
                    {
                        // The try is per module, so one failing module does not stop the others.
                        // The outer catch only covers the store lookup itself.
                        try
                        {
                            deviceSelector.ActiveDevice.SetStream(Resource.UnlatchStatus, new List<Record>().ToStream(),module.Number).Wait();
                        }
                        catch (Exception e)
                        {
                            attempted = Resource.UnlatchStatus.Name();
                            e.Log(attempted);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                attempted = Resource.UnlatchStatus.Name();
                e.Log(attempted);
            }
            return attempted;
        }

        /// <summary>
        /// Both acknowledge requests are always attempted. If both fail, the second name overwrites
        /// the first, so only the alarms resource is reported.
        /// </summary>
        private string SendAcknowledgeEvents()
        {
            var attempted = String.Empty;
            try
            {
                deviceSelector.ActiveDevice.Set(Resource.AcknowlegeEventLogRetrieve);
            }
            catch (Exception exception)
            {
                attempted = Resource.AcknowlegeEventLogRetrieve.Name();
                exception.Log(attempted);
            }
            try
            {
                deviceSelector.ActiveDevice.Set(Resource.AcknowlegeEventAlarms);
            }
            catch (Exception exception)
            {
                attempted = Resource.AcknowlegeEventAlarms.Name();
                exception.Log(attempted);
            }
            return attempted;
        }

        #endregion

        /// <summary>
        /// Saving a diagnostics file requires a connected device, which matches the
        /// AcknowledgeEvents predicate.
        /// </summary>
        protected override bool CanSave(string nothing)
        {
            return IsConnected(nothing);
        }

        protected override void OnConnectionChange()
        {
            base.OnConnectionChange();
            // Re-queries command availability on the UI thread after a connect or disconnect. It
            // assumes Save, AcknowledgeEvents and CloseFile are DelegateCommand<string> instances;
            // the last two are created that way in the constructor.
            UI.Update(() =>
            {
                var saveFile = Save as DelegateCommand<string>;
                var ackEvents = AcknowledgeEvents as DelegateCommand<string>;
                var closeFile = CloseFile as DelegateCommand<string>;
                ackEvents.Changed();
                saveFile.Changed();
                closeFile.Changed();
            });
        }

        public override void ExecuteSave(string nothing)
        {
            // An empty string means the dialog was cancelled, and nothing happens.
            var file = UI.ShowSaveDialog("Save Diagnostics File","SaveFileFormat");
            if (file != String.Empty)
            {
                IDisposable save = UI.Busy(true);
                Progress progress = new Progress(Progress.FirmwareProgressType)
                {
                    CloseEnabled = false,
                    CancelEnabled = false,
                    SendConfigEnabled = false,
                    Visibility = Visibility.Collapsed,
                    ModuleVisibility = Visibility.Collapsed,
                    Message = "Gathering Diagnostics Data",
                    ProgressType = Progress.SaveProgressType,
                    TotalSteps = 4
                };
                // TotalSteps of 4 matches the four IncrementStep calls below. The live Data
                // section and the header do not advance the progress.
                UI.ShowDialog<IProgressViewer>(progress, true, false);
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // If the chosen path does not contain FileExtension, no file is written.
                        if (file.Contains(FileExtension))
                        {
                            Log.It(LogAt.Info, "File Save", () =>
                            {
                                using (var fileStream = File.Create(file))
                                {
                                    var metFile = new MetFile(MetFileType.Data);
                                    var version = GetType().Assembly.GetName().Version;
                                    // The first section is a synthetic ModuleInformation header.
                                    // It has Number -1 and carries this assembly's version, which
                                    // identifies the application that produced the file.
                                    metFile.ToStream(fileStream, new List<Record>
                                        {
                                            new ModuleInformation
                                            {
                                                Id = Guid.NewGuid(),
                                                FirmwarePartNumber = "Setup And Maintenance",
                                                Number = -1,
                                                FirmwareMajorRevision = version.Major,
                                                FirmwareMinorRevision = version.Minor,
                                                FirmwareBuildNumber = version.Build
                                            }
                                        }.ToStream());
                                    metFile.ToStream(fileStream, All.AllStores[Stores.ChannelStore].Retrieve());
                                    UI.Update(() => progress.IncrementStep());
                                    metFile.ToStream(fileStream, All.AllStores[Stores.StoredEventStore].Retrieve());
                                    UI.Update(() => progress.IncrementStep());
                                    metFile.ToStream(fileStream, All.AllStores[Stores.ModuleInformationStore].Retrieve());
                                    UI.Update(() => progress.IncrementStep());
                                    // Live measurement data is only included when a device is
                                    // connected. The stored sections are written either way.
                                    if (DeviceSelector.IsConnected)
                                    {
                                        metFile.ToStream(fileStream, DeviceSelector.ActiveDevice.GetStream(Resource.Data));
                                    }
                                    metFile.ToStream(fileStream,TemplateApplication.RetrieveDebugList().ToStream());
                                    UI.Update(() => progress.IncrementStep());
                                    UI.Update(() =>
                                    {
                                        progress.Close = true;
                                    });
                                }
                                UI.Notifier.Notify = "Configuration Saved";
                            });
                        }
                    }
                    catch (Exception e)
                    {
                        // On failure the progress dialog is closed and busy is released here. The
                        // continuation below calls NotBusy again once the task finishes.
                        UI.Update(() =>
                        {
                            progress.Close = true;
                        });
                        e.Log(e.Message);
                        Log.AtError("Save Failed");
                        UI.Notifier.Notify = "Save Failed";
                        UI.NotBusy(save, true);
                    }
                }).UIUpdate(() => UI.NotBusy(save,true));
            }
        }

        /// <summary>
        /// FileName is cleared through UI.Update because it is UI-bound. Clearing it makes the
        /// CloseFile predicate false.
        /// </summary>
        public void ExecuteCloseFile(string nothing)
        {
            var busy = UI.Busy(true);
            Task.Factory.StartNew(() =>
            {
                UI.Update(() =>
                {
                    FileName = String.Empty;
                });
                if (DeviceSelector.ActiveDevice != null && DeviceSelector.ActiveDevice.ConnectionType == ConnectionType.FileTransfer)
                {
                    DeviceSelector.ActiveDevice.Service.ForceDisconnect(DeviceSelector.ActiveDevice.Id);
                    // The rack active again shows its own configuration, not the one Open put in
                    // the read-only store.
                    ((Store)All.AllStores[Stores.ChannelStore]).Retrieve();
                }
            }).UIUpdate(() => UI.NotBusy(busy, true));
        }

        public void ExecuteOpen(string nothing)
        {
            // An empty string means the dialog was cancelled.
            var file = UI.ShowOpenDialog("NormevexFileFormat", "OpenSetpointNormevexFile");
            if (file != String.Empty)
            {
                IDisposable open = UI.Busy(true);
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        using (var fileStream = File.Open(file, FileMode.Open, FileAccess.Read))
                        {
                            var metFile = new MetFile(MetFileType.Data);
                            // The file is validated before FileName or the active device change,
                            // so an invalid file leaves the current state untouched.
                            metFile.Validate(stream: fileStream);
                            UI.Update(() =>
                            {
                                FileName = file;
                            });
                            // Switches to the first device whose connection type is file transfer.
                            // The opened file's contents are shown through that device rather than
                            // through the rack.
                            DeviceSelector.ActiveDevice = DeviceSelector.Items.FirstOrDefault(r => (r as Device).ConnectionType == ConnectionType.FileTransfer) as Device;
                            var records = fileStream.ToObjects<Record>();
                            Thread.Sleep(5000);
                            var modules = records.Where(r => r is ModuleInformation).ToList();
                            // Module records are re-parented to the file-transfer device's Id so
                            // they appear under it, not under the device that saved them.
                            foreach (ModuleInformation record in modules)
                            {
                                record.ParentId = DeviceSelector.ActiveDevice.Id;
                            }
                            All.AllStores[Stores.ModuleInformationStore].AddMany(modules);
                            // Everything that is not an event, module information, data or device
                            // is treated as channel configuration. It is only sent when at least
                            // one such record exists. Events are sent even when the file has none.
                            var configChannels = records.Where(r => !(r is EventView) && !(r is ModuleInformation) && !(r is Data) && !(r is Device));
                            if (configChannels.Count() > 0)
                            {
                                ((IDatabaseManagement)All.AllStores[Stores.ChannelStore]).Send(configChannels.ToStream());
                            }
                            ((IDatabaseManagement)All.AllStores[Stores.StoredEventStore]).Send(records.Where(r=>r is EventView).ToStream());
                            // Data records go to the data service rather than to a store.
                            dataService.Set(records.Where(r=>r is Data).Cast<Data>());
                        }
                        UI.Notifier.Notify = "Configuration Opened";
                    }
                    catch (Exception e)
                    {
                        // On failure busy is released here, and the continuation releases it again
                        // once the task finishes.
                        e.Log(e.Message);
                        UI.Notifier.Notify = "Failed to open file";
                        UI.NotBusy(open, true);
                    }
                }).UIUpdate(() => UI.NotBusy(open, true));
            }
        }
    }
}
