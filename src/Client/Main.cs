/*
 * Starts the client: it raises the thread pool minimum, prepares records and logs startup, returns
 * early when an existing instance can take the first argument, and otherwise runs a ConfigModule
 * with the arguments. A startup failure is logged and rethrown. OutTraceListener passes every
 * trace write to a callback.
 */
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Extensions;
using Normevex.Core.Model;
using System;
using System.Diagnostics;
using System.Management;
using System.Reflection;
using System.Threading;
using System.Windows;
using Normevex.Client.Modules;

namespace Normevex.Client
{
    public class App
    {
        [STAThread]
        public static void Main(params string[] args)
        {
            try
            {
                // Raises the pool minimum to 32 worker and 32 I/O threads, so that many can start
                // at once without the pool's gradual ramp-up.
                ThreadPool.SetMinThreads(32, 32);

                Record.PrepareRecords();
                Log.LogFrontPanelLWTStartup();

                // When a first argument is given and UI.BringToFront returns true for it and this
                // assembly's name, Main returns without running the ConfigModule.
                if (args.Length > 0 && UI.BringToFront(args[0], Assembly.GetAssembly(typeof(App)).GetName().Name)) return;

                var config = new ConfigModule
                    {
                        Args = args
                    };

                config.Run();
            }
            catch (Exception ex)
            {
                var friendlyMessage = "Application Crashed.  If problem persists please contact your Setpoint Vibration service representative.  " + ex.Message;
                Log.LogFrontPanelLWTException(ex);
                ex.Log(friendlyMessage);
                // The exception is rethrown after logging, so startup still fails with it.
                throw ex;
            }
        }
    }

    public class OutTraceListener : TraceListener
    {
        private Action<string> callback;

        public OutTraceListener(Action<string> action)
        {
            callback = action;
        }

        public override void Write(string message)
        {
            callback.Invoke(message);

        }
        public override void WriteLine(string message)
        {
            callback.Invoke(message + Environment.NewLine);
        }
    }
}
