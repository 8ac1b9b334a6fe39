/*
 * Busy window that can close itself: assigning an int DataContext starts a task that sleeps that
 * many milliseconds and then closes the window. Closing always goes through the dispatcher, so
 * CloseIt and Dispose may be called from any thread.
 */
using System.Windows;
using System.Threading;
using System;
using System.Threading.Tasks;
using Normevex.Core.Extensions;
using Normevex.Core.Client;

namespace Normevex.Core.Client
{
    public partial class BusyViewer : Window, IDisposable
    {
        public BusyViewer()
        {
            InitializeComponent();
            this.DataContextChanged += OnDataContextChanged;
        }


        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.DataContext is int)
            {
                int delay = (int)this.DataContext;
                Task.Factory.StartAction(() =>
                    {
                        Thread.Sleep(delay);
                        CloseIt();
                    },"");
            }
        }

        public void CloseIt()
        {
            // BeginInvoke queues Close on the window's UI thread and returns at once.
            this.Dispatcher.BeginInvoke(new Func<object, object>(delegate{Close(); return null;}), this);
        }



        public void Dispose()
        {
            CloseIt();
        }

    }
}
