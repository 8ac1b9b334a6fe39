using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The data context of the progress dialog (IProgressViewer): a message, a step count with its
    /// percentage, the records being worked on, and the dialog's Cancel, Close and Update buttons
    /// with the actions they run. Setting Close (or running CloseCommand) closes the dialog. The
    /// WPF-typed visibilities are kept in object fields, so that the class loads where WPF does not.
    /// </summary>
    public class Progress : INotifyPropertyChanged
    {
        #region Progress types
        /// <summary>Saving configuration or files, or sending records to a rack.</summary>
        public const string SaveProgressType = "Save";

        /// <summary>Upgrading firmware.</summary>
        public const string FirmwareProgressType = "Firmware";

        /// <summary>Asking to power the display off.</summary>
        public const string PowerDsiplayOffProgressType = "PowerDisplayOff";

        /// <summary>Updating the front panel (touch calibration, images).</summary>
        public const string FrontPanelUpdatesProgressType = "FrontPanelUpdates";
        #endregion

        #region Fields
        private readonly Action cancelAction;
        private readonly Action closeAction;
        private string progressType;
        private string message;
        private int totalSteps;
        private int currentStep;
        private bool closeEnabled = true;
        private bool cancelEnabled = true;
        private bool updateEnabled;
        private bool sendConfigEnabled;
        private bool isCanceled;
        private bool isContinued;
        private bool close;
        private object visibility;
        private object moduleVisibility;
        private ObservableCollection<Record> items = new ObservableCollection<Record>();
        #endregion

        public Progress(string progressType)
            : this(progressType, null, null, null)
        {
        }

        /// <summary>
        /// The cancel action runs when the user cancels, the close action when the dialog is
        /// closed through CloseCommand, the update action when the user confirms (Update); any may
        /// be null.
        /// </summary>
        public Progress(string progressType, Action cancelAction, Action closeAction, Action updateAction)
        {
            this.progressType = progressType;
            this.cancelAction = cancelAction;
            this.closeAction = closeAction;
            UpdateAction = updateAction ?? NoAction;
            CancelCommand = new DelegateCommand<object>(CanCancel, Cancel);
            CloseCommand = new DelegateCommand<object>(CanClose, CloseDialog);
            UpdateCommand = new DelegateCommand<object>(CanUpdate, Update);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties
        public string ProgressType
        {
            get { return progressType; }
            set { Set(ref progressType, value, "ProgressType"); }
        }

        public string Message
        {
            get { return message; }
            set { Set(ref message, value, "Message"); }
        }

        public int TotalSteps
        {
            get { return totalSteps; }
            set
            {
                Set(ref totalSteps, value, "TotalSteps");
                OnPropertyChanged("Percent");
            }
        }

        public int CurrentStep
        {
            get { return currentStep; }
            private set
            {
                Set(ref currentStep, value, "CurrentStep");
                OnPropertyChanged("Percent");
            }
        }

        /// <summary>
        /// The steps done as a percentage of TotalSteps, at most 100.
        /// </summary>
        public int Percent
        {
            get { return totalSteps <= 0 ? 0 : Math.Min(100, currentStep * 100 / totalSteps); }
        }

        public bool CloseEnabled
        {
            get { return closeEnabled; }
            set { Set(ref closeEnabled, value, "CloseEnabled"); CloseCommand.Changed(); }
        }

        public bool CancelEnabled
        {
            get { return cancelEnabled; }
            set { Set(ref cancelEnabled, value, "CancelEnabled"); CancelCommand.Changed(); }
        }

        public bool UpdateEnabled
        {
            get { return updateEnabled; }
            set { Set(ref updateEnabled, value, "UpdateEnabled"); UpdateCommand.Changed(); }
        }

        public bool SendConfigEnabled
        {
            get { return sendConfigEnabled; }
            set { Set(ref sendConfigEnabled, value, "SendConfigEnabled"); }
        }

        /// <summary>
        /// The visibility of the step bar.
        /// </summary>
        public Visibility Visibility
        {
            get { return visibility == null ? Visibility.Visible : (Visibility)visibility; }
            set { visibility = value; OnPropertyChanged("Visibility"); }
        }

        /// <summary>
        /// The visibility of the list of records (modules) being worked on.
        /// </summary>
        public Visibility ModuleVisibility
        {
            get { return moduleVisibility == null ? Visibility.Visible : (Visibility)moduleVisibility; }
            set { moduleVisibility = value; OnPropertyChanged("ModuleVisibility"); }
        }

        /// <summary>
        /// The records being worked on, shown in the dialog.
        /// </summary>
        public ObservableCollection<Record> Items
        {
            get { return items; }
            set { Set(ref items, value, "Items"); }
        }

        /// <summary>
        /// True once the user cancelled; the work checks it between steps.
        /// </summary>
        public bool IsCanceled
        {
            get { return isCanceled; }
            private set { Set(ref isCanceled, value, "IsCanceled"); }
        }

        /// <summary>
        /// True once the user confirmed (Update).
        /// </summary>
        public bool IsContinued
        {
            get { return isContinued; }
            private set { Set(ref isContinued, value, "IsContinued"); }
        }

        /// <summary>
        /// Setting it, to any value, asks the dialog to close.
        /// </summary>
        public bool Close
        {
            get { return close; }
            set { close = value; OnPropertyChanged("Close"); }
        }

        /// <summary>
        /// What the Update button runs.
        /// </summary>
        public Action UpdateAction { get; private set; }

        public DelegateCommand<object> CancelCommand { get; private set; }

        public DelegateCommand<object> CloseCommand { get; private set; }

        public DelegateCommand<object> UpdateCommand { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// One more step done.
        /// </summary>
        public void IncrementStep()
        {
            CurrentStep = currentStep + 1;
        }

        /// <summary>
        /// Starts again: no step done, not cancelled, not confirmed, not closed.
        /// </summary>
        public void ResetProgress()
        {
            CurrentStep = 0;
            IsCanceled = false;
            IsContinued = false;
            close = false;
        }

        /// <summary>
        /// Shows the dialog without waiting for it, runs the action on the calling thread and
        /// returns when the action has. The dialog is closed afterwards if the action left it
        /// open. Without a UI only the action runs.
        /// </summary>
        public void ShowProgressForAction(Action action)
        {
            UI.ShowDialog<IProgressViewer>(this, true);
            try
            {
                action();
            }
            finally
            {
                if (!close)
                {
                    Close = true;
                }
            }
        }

        private static void NoAction()
        {
        }

        private bool CanCancel(object parameter)
        {
            return cancelEnabled && !isCanceled;
        }

        private void Cancel(object parameter)
        {
            IsCanceled = true;
            if (cancelAction != null)
            {
                cancelAction();
            }
        }

        private bool CanClose(object parameter)
        {
            return closeEnabled;
        }

        private void CloseDialog(object parameter)
        {
            if (closeAction != null)
            {
                closeAction();
            }
            Close = true;
        }

        private bool CanUpdate(object parameter)
        {
            return updateEnabled;
        }

        private void Update(object parameter)
        {
            IsContinued = true;
            UpdateAction();
        }

        private void Set<T>(ref T field, T value, string propertyName)
        {
            if (Equals(field, value)) return;
            field = value;
            OnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
