using System;
using System.ComponentModel;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The one-line notice that the status bar shows: setting Notify shows the text. The first
    /// Notifier made becomes UI.Notifier, so that services and view models reach the one the
    /// window shows.
    /// </summary>
    public class Notifier : INotifyPropertyChanged
    {
        private string notify = string.Empty;
        private DateTime notified;

        public Notifier()
        {
            if (UI.Notifier == null)
            {
                UI.Notifier = this;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The notice shown. Setting it, even to the same text, raises PropertyChanged, so that
        /// a repeated notice is shown again.
        /// </summary>
        public string Notify
        {
            get { return notify; }
            set
            {
                notify = value ?? string.Empty;
                notified = DateTime.Now;
                if (notify.Length > 0)
                {
                    Log.AtInfo("Notify: " + notify);
                }
                OnPropertyChanged("Notify");
                OnPropertyChanged("Notified");
            }
        }

        /// <summary>
        /// When the notice was last set.
        /// </summary>
        public DateTime Notified
        {
            get { return notified; }
        }

        /// <summary>
        /// Sets the notice on the UI thread, from any thread.
        /// </summary>
        public void NotifyUI(string text)
        {
            UI.Update(() => Notify = text, "NotifyUI");
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
