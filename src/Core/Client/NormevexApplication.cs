using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The application of the Setup, simulator and debug programs, and the base of the front
    /// panel and template editor applications. It merges the resource dictionaries it is given,
    /// holds the screens (ViewModels) that its window shows, is the window's data context, and
    /// keeps the configuration of its store in .met files of its FileType: New empties the
    /// store, Open reads a file into it, Save writes it to a file, and Retrieve and Send exchange
    /// it, as a checked .met image, with the connected rack.
    /// </summary>
    public class NormevexApplication : Application, INotifyPropertyChanged
    {
        #region Fields
        protected IDeviceSelector deviceSelector;
        protected IStore store;
        protected IStore templateStore;
        protected IValidationEngine validationEngine;
        protected SecurityManager securityManager;

        private Notifier notifier;
        private string fileName = string.Empty;
        private string filterText = string.Empty;
        private bool connected;
        private ViewModel selectedView;
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        #region Constructor
        /// <summary>
        /// Every argument after the view models may be null where the program has no use for it:
        /// without a store there is nothing to open or save.
        /// </summary>
        public NormevexApplication(string[] resources, IDeviceSelector deviceSelector, IEnumerable<ViewModel> viewModels,
            IEnumerable<IFilterable> filterables, IStore store, IStore templateStore, PaneLayoutViewModel paneLayout,
            IValidationEngine validationEngine, SecurityManager securityManager)
        {
            this.deviceSelector = deviceSelector;
            this.store = store;
            this.templateStore = templateStore;
            this.validationEngine = validationEngine;
            this.securityManager = securityManager;

            ViewModels = new BindingList<ViewModel>((viewModels ?? Enumerable.Empty<ViewModel>()).ToList());
            Screens = ViewModels.Where(v => !v.Hide).ToList();
            Filterables = (filterables ?? Enumerable.Empty<IFilterable>()).ToList();
            PaneLayout = paneLayout;
            Menus = new List<ViewModel>();
            Statuses = new List<object>();
            FileType = MetFileType.MetFile;
            FileExtension = ".met";
            SaveAsTitle = "SaveSetpointNormevexFile";
            SingleSelect = true;

            // Empty entries are skipped; every other entry is a relative URI of a resource
            // dictionary merged into the application resources.
            foreach (var resource in resources ?? new string[0])
            {
                if (resource != string.Empty)
                {
                    Resources.MergedDictionaries.Add((ResourceDictionary)LoadComponent(new Uri(resource, UriKind.Relative)));
                }
            }

            New = new DelegateCommand<string>(HasStore, ExecuteNew);
            Open = new DelegateCommand<string>(HasStore, ExecuteOpen);
            Save = new DelegateCommand<string>(CanSave, ExecuteSave);
            Retrieve = new DelegateCommand<string>(CanTransfer, ExecuteRetrieve);
            Send = new DelegateCommand<string>(CanTransfer, ExecuteSend);

            var selector = deviceSelector as INotifyPropertyChanged;
            if (selector != null)
            {
                connected = deviceSelector.IsConnected;
                selector.PropertyChanged += DeviceSelectorPropertyChanged;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The screens of the application, in the order the container gave them.
        /// </summary>
        public BindingList<ViewModel> ViewModels { get; set; }

        /// <summary>
        /// The screens the user chooses among: the view models that are not hidden.
        /// </summary>
        public List<ViewModel> Screens { get; private set; }

        /// <summary>
        /// The view models that the filter text narrows.
        /// </summary>
        public List<IFilterable> Filterables { get; private set; }

        /// <summary>
        /// The side panes (associations, properties) shown beside the selected screen.
        /// </summary>
        public PaneLayoutViewModel PaneLayout { get; private set; }

        /// <summary>
        /// The view models offered in the application's menu, active while the application runs.
        /// </summary>
        public List<ViewModel> Menus { get; set; }

        /// <summary>
        /// The objects shown in the status bar.
        /// </summary>
        public List<object> Statuses { get; set; }

        /// <summary>
        /// The view model that connects to a remote rack.
        /// </summary>
        public ViewModel RemoteConnection { get; set; }

        /// <summary>
        /// The device selector the application was given. Typed as the DeviceSelector class, so
        /// that in the applications' static methods DeviceSelector.Selector still names the class's
        /// static selector; null when the given selector is another IDeviceSelector.
        /// </summary>
        public DeviceSelector DeviceSelector
        {
            get { return deviceSelector as DeviceSelector; }
        }

        /// <summary>
        /// The notice line of the window; setting it makes it UI.Notifier, the one that every
        /// service and view model writes to.
        /// </summary>
        public Notifier Notifier
        {
            get { return notifier; }
            set
            {
                notifier = value;
                if (value != null)
                {
                    UI.Notifier = value;
                }
                Change("Notifier");
            }
        }

        /// <summary>
        /// The kind of .met file that Open reads and Save writes.
        /// </summary>
        public MetFileType FileType { get; set; }

        /// <summary>
        /// The extension of the application's files, with its dot.
        /// </summary>
        public string FileExtension { get; set; }

        /// <summary>
        /// The file last opened or saved; empty when the configuration has none.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set
            {
                fileName = value ?? string.Empty;
                Change("FileName");
            }
        }

        /// <summary>
        /// When true, the name that Save proposes ends with the date and time of the save.
        /// </summary>
        public bool UseFileNameDateTime { get; set; }

        /// <summary>
        /// The title (a string-table key or display string) of the save dialog.
        /// </summary>
        public string SaveAsTitle { get; set; }

        /// <summary>
        /// Whether the debug screens and menus are shown.
        /// </summary>
        public bool ShowDebug { get; set; }

        /// <summary>
        /// Whether the grids select one row at a time.
        /// </summary>
        public bool SingleSelect { get; set; }

        /// <summary>
        /// The most Modbus register records that a configuration may hold to be saved.
        /// </summary>
        public int MaximumModbusRecords { get; set; }

        /// <summary>
        /// The text that narrows every filterable view model that has filtering on to the records
        /// with a property value containing it; empty shows all.
        /// </summary>
        public string FilterText
        {
            get { return filterText; }
            set
            {
                filterText = value ?? string.Empty;
                // The search box shows a placeholder while empty; it filters nothing.
                ApplyFilter(filterText == "filterGridDefault".Translate() ? string.Empty : filterText);
                Change("FilterText");
            }
        }

        public ICommand New { get; set; }

        public ICommand Open { get; set; }

        public ICommand Save { get; set; }

        /// <summary>
        /// Replaces the configuration with the one the connected rack runs.
        /// </summary>
        public ICommand Retrieve { get; set; }

        /// <summary>
        /// Sends the configuration to the connected rack.
        /// </summary>
        public ICommand Send { get; set; }

        /// <summary>
        /// The screen shown: choosing one makes it active (and the one before inactive) and tells
        /// the side panes (UI.ApplicationViewChanged).
        /// </summary>
        public ViewModel SelectedView
        {
            get { return selectedView; }
            set
            {
                if (ReferenceEquals(selectedView, value))
                {
                    return;
                }
                if (selectedView != null)
                {
                    selectedView.PropertyChanged -= SelectedViewChanged;
                    selectedView.Active = false;
                }
                selectedView = value;
                if (selectedView != null)
                {
                    selectedView.PropertyChanged += SelectedViewChanged;
                    selectedView.Active = true;
                }
                Change("SelectedView");
                Change("CurrentAddable");
                UI.OnApplicationViewChanged(value);
            }
        }

        /// <summary>
        /// The add menu of the screen shown: its own, or that of the part of a layout chosen.
        /// </summary>
        public ViewModel CurrentAddable
        {
            get
            {
                if (selectedView == null)
                {
                    return null;
                }
                var layout = selectedView as LayoutViewModel;
                return selectedView.Addable ?? (layout != null && layout.Selected != null ? layout.Selected.Addable : null);
            }
        }
        #endregion

        #region Connection
        /// <summary>
        /// True while the device selector has a connected rack; the parameter is the command's and
        /// is not used.
        /// </summary>
        public bool IsConnected(string nothing)
        {
            return deviceSelector != null && deviceSelector.IsConnected;
        }

        /// <summary>
        /// Runs when the rack connection is made or lost: tells the window that IsConnected
        /// changed. Subclasses refresh their commands' state.
        /// </summary>
        protected virtual void OnConnectionChange()
        {
            Change("Connected");
            UI.Update(RefreshTransferCommands);
        }

        private void RefreshTransferCommands()
        {
            (Retrieve as IChange)?.Changed();
            (Send as IChange)?.Changed();
        }

        /// <summary>
        /// Whether a rack is connected, for the window's bindings.
        /// </summary>
        public bool Connected
        {
            get { return IsConnected(null); }
        }

        private void DeviceSelectorPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "IsConnected")
            {
                return;
            }
            var now = deviceSelector.IsConnected;
            if (now != connected)
            {
                connected = now;
                OnConnectionChange();
            }
        }
        #endregion

        #region Startup
        /// <summary>
        /// Makes the application the data context of its main window, shows the first screen, lets
        /// the side panes follow the record the user chooses and loads what the menus show.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            if (MainWindow != null && MainWindow.DataContext == null)
            {
                MainWindow.DataContext = this;
            }
            if (SelectedView == null)
            {
                SelectedView = Screens.FirstOrDefault();
            }
            if (PaneLayout != null)
            {
                PaneLayout.Active = true;
            }
            foreach (var menu in Menus)
            {
                menu.Active = true;
            }
        }
        #endregion

        #region File commands
        private bool HasStore(string nothing)
        {
            return store != null;
        }

        /// <summary>
        /// Saving needs a store to save.
        /// </summary>
        protected virtual bool CanSave(string nothing)
        {
            return store != null;
        }

        /// <summary>
        /// Empties the configuration after the user confirms; the file name is cleared.
        /// </summary>
        public virtual void ExecuteNew(string nothing)
        {
            var result = MessageBox.Show("ExecuteNewInstructions".Translate(), "ExecuteNew".Translate(), MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (result != MessageBoxResult.OK)
            {
                return;
            }
            RunFileTask(() =>
            {
                store.Send(new List<Record>().ToStream());
                UI.Update(() => FileName = string.Empty);
                UI.Notifier.Notify = "NewDatabaseCreated".Translate();
            }, "Failed to create a new configuration");
        }

        /// <summary>
        /// Asks for a file and replaces the configuration with its records. A file that is not a
        /// .met file of the application's FileType leaves the configuration as it was.
        /// </summary>
        public virtual void ExecuteOpen(string nothing)
        {
            var file = UI.ShowOpenDialog("NormevexFileFormat", "OpenSetpointNormevexFile");
            if (file == string.Empty)
            {
                return;
            }
            RunFileTask(() =>
            {
                using (var stream = File.Open(file, FileMode.Open, FileAccess.Read))
                {
                    new MetFile(FileType).Validate(stream);
                    store.Send(stream);
                }
                UI.Update(() => FileName = file);
                UI.Notifier.Notify = "Configuration Opened";
            }, "Failed to open file");
        }

        /// <summary>
        /// Asks for a file, proposing the current one, and writes the configuration to it as a
        /// .met file of the application's FileType. A configuration with more Modbus registers
        /// than MaximumModbusRecords allows is not saved.
        /// </summary>
        public virtual void ExecuteSave(string nothing)
        {
            var proposed = Path.GetFileNameWithoutExtension(FileName);
            if (UseFileNameDateTime)
            {
                proposed = (proposed.Length > 0 ? proposed + " " : string.Empty) + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
            }
            var file = UI.ShowSaveDialog(SaveAsTitle, "NormevexFileFormat", true, proposed + FileExtension);
            if (file == string.Empty)
            {
                return;
            }
            RunFileTask(() =>
            {
                var records = store.All(new Record()).ToList();
                if (TooManyModbusRecords(records, "Save Failed"))
                {
                    return;
                }
                using (var stream = File.Create(file))
                {
                    new MetFile(FileType).ToStream(stream, records.ToStream(), true);
                }
                UI.Update(() => FileName = file);
                UI.Notifier.Notify = "Configuration Saved";
            }, "Save Failed");
        }

        /// <summary>
        /// Runs the file work on a background task behind the busy indicator; a failure is logged
        /// and shown as the notice.
        /// </summary>
        private void RunFileTask(Action action, string failure)
        {
            var busy = UI.Busy(true);
            Task.Factory.StartNew(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    e.Log(failure);
                    UI.Notifier.Notify = failure;
                }
            }).UIUpdate(() => UI.NotBusy(busy, true));
        }
        #endregion

        #region Rack commands
        private bool CanTransfer(string nothing)
        {
            return store != null && IsConnected(nothing) && deviceSelector.ActiveDevice != null;
        }

        /// <summary>
        /// Asks the connected rack for its configuration (Config of the device's slot), checks it
        /// as a .met image of the application's FileType and makes it the configuration. An empty
        /// answer leaves the configuration as it was.
        /// </summary>
        public virtual void ExecuteRetrieve(string nothing)
        {
            var device = deviceSelector.ActiveDevice;
            RunFileTask(() =>
            {
                var records = device.Get(Resource.Config, device.SlotNumber, null);
                if (records.Count == 0)
                {
                    UI.Notifier.Notify = "NotConfigured".Translate();
                    return;
                }
                using (var image = ToMetImage(records))
                {
                    store.Send(image);
                }
                UI.Update(() => FileName = string.Empty);
                UI.Notifier.Notify = "Configuration Retrieved";
            }, "Retrieve Failed");
        }

        /// <summary>
        /// Sends the configuration, checked as a .met image of the application's FileType, to the
        /// connected rack (Config of the device's slot). It is not sent when the rack is connected
        /// view-only, when the validation engine finds a record wrong, or when it holds more
        /// Modbus registers than MaximumModbusRecords allows.
        /// </summary>
        public virtual void ExecuteSend(string nothing)
        {
            var device = deviceSelector.ActiveDevice;
            RunFileTask(() =>
            {
                if (securityManager != null && !securityManager.UserMayChangeResource(Resource.Config))
                {
                    UI.Notifier.Notify = "Send Failed: the rack is connected view-only";
                    return;
                }
                var records = store.All(new Record()).ToList();
                if (validationEngine != null)
                {
                    validationEngine.Validate(records);
                    var wrong = records.Count(r => r.ValidationErrors.Count > 0);
                    if (wrong > 0)
                    {
                        UI.Notifier.Notify = "Send Failed: " + wrong + " records are not valid";
                        return;
                    }
                }
                if (TooManyModbusRecords(records, "Send Failed"))
                {
                    return;
                }
                using (var image = ToMetImage(records))
                {
                    device.SetStream(Resource.Config, image, device.SlotNumber).Wait();
                }
                UI.Notifier.Notify = "Configuration Sent";
            }, "Send Failed");
        }

        /// <summary>
        /// The records as a .met file of the application's FileType, validated, positioned at its
        /// records.
        /// </summary>
        private Stream ToMetImage(IEnumerable<Record> records)
        {
            var image = new MemoryStream();
            var metFile = new MetFile(FileType);
            metFile.ToStream(image, records.ToStream());
            image.Position = 0;
            metFile.Validate(image);
            return image;
        }

        private bool TooManyModbusRecords(List<Record> records, string failure)
        {
            var modbusRecords = records.OfType<ModbusRegister>().Count();
            if (MaximumModbusRecords > 0 && modbusRecords > MaximumModbusRecords)
            {
                UI.Notifier.Notify = failure + ": " + modbusRecords + " Modbus registers, at most " + MaximumModbusRecords;
                return true;
            }
            return false;
        }

        private void SelectedViewChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Selected" || e.PropertyName == "Addable")
            {
                Change("CurrentAddable");
            }
        }
        #endregion

        #region Filtering
        private void ApplyFilter(string text)
        {
            TextFilter.Apply(Filterables, text);
        }
        #endregion

        protected void Change(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
