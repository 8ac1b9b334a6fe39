/*
 * Shows trace output in a list. Five seconds after the window is built, a background task
 * registers a trace listener that feeds each message to UpdateText, and closing the window
 * unregisters it. The lock and the closed flag keep these two paths in order, so a window closed
 * during the delay never registers a listener that nothing would remove.
 */
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Extensions;
using Normevex.Core.Services;
using Normevex.Core.Validation;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Normevex.Client.Windows
{
    public partial class DebugWindow
    {
        private readonly object listenerLock = new object();
        private OutTraceListener traceListener;
        private bool closed;

        public DebugWindow()
        {
            InitializeComponent();
            TraceListeners();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Removes only the listener this window added; once closed, the window adds none.
            lock (listenerLock)
            {
                closed = true;
                if (traceListener != null)
                {
                    System.Diagnostics.Trace.Listeners.Remove(traceListener);
                }
            }
        }

        private void TraceListeners()
        {
            Task.Factory.StartNew(() =>
            {
                // The five-second wait runs on a pool thread, so the window opens without
                // blocking.
                Thread.Sleep(5000);
                lock (listenerLock)
                {
                    if (closed)
                    {
                        return;
                    }
                    traceListener = new OutTraceListener(UpdateText);
                    System.Diagnostics.Trace.Listeners.Add(traceListener);
                }
                Log.AtDebug(@"Debug Window is started");
            });
        }

        private void UpdateText(string message)
        {
            UI.Update(() =>
            {
                // Messages are pipe-separated: for example "a|b|c" becomes a three-element row,
                // while a message with fewer than three parts is dropped.
                var split = message.Split('|');
                if (split.Length >= 3)
                {
                    Items.Items.Add(split);
                }
            }, priority: DispatcherPriority.Normal);
        }
    }
}
