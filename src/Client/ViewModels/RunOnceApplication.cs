/*
 * Runs one unattended background job chosen by constructor flags: setting the clock, a reboot test
 * that also sets the clock, or Windows activation. Each job first waits until UI.Notifier exists,
 * then posts status text to it while holding a static lock that it shares with the nested
 * StatusChecker. Clock setup calls SetupClock repeatedly until the connected device's date matches
 * the local date. The reboot test then appends a timing line to a log file and reboots. Activation
 * retries on a 20-tick countdown until SLIsGenuineLocal reports a genuine state. The clock and
 * activation jobs end by exiting the process.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Normevex.Core.CommunicationDevice;
using Normevex.Core.Client;
using Normevex.Core;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Updates;
using Setpoint.Core;

namespace Normevex.Client.ViewModels
{
    public class RunOnceApplication : Application, INotifyPropertyChanged
    {
        #region Properties
        public BindingList<ViewModel> ViewModels { get; set; }

        private Notifier notifier;
        /// <summary>
        /// The getter reads UI.Notifier, so WaitUIReady polls until the UI has created it.
        /// </summary>
        public new Notifier Notifier { get { return UI.Notifier; } set { notifier = value; } }

        private IDeviceSelector deviceSelector;
        public IDeviceSelector DeviceSelector { get { return deviceSelector; } set { deviceSelector = value; } }

        private string error;
        /// <summary>
        /// Raises PropertyChanged so bound views show the exception messages that SetupClock stores
        /// here.
        /// </summary>
        public string Error { get { return error; } set { error = value; ChangeProperty("Error"); } }
        public string Title { get; set; }
        public Visibility ConnectionVisibility { get; set; }
        private RunOnceViewModel serviceModel { get; set; }
        #endregion

        #region Variables
        /// <summary>
        /// Set only by SetupClock once the dates match; the loops in StartClockSet and
        /// StartRebootTest spin until it becomes true.
        /// </summary>
        private bool clockIsSet = false;

        /// <summary>
        /// Static so StatusChecker can share it. Each status message is shown and then held by
        /// sleeping inside the lock, which makes other writers wait until it has been visible for
        /// that long.
        /// </summary>
        private static object UIUpdateLocker = new Object();
        #endregion

        #region Constructor
        public RunOnceApplication(string[] resources,
                                  RunOnceViewModel serviceModel,
                                  IEnumerable<ViewModel> models,
                                  IDeviceSelector deviceSelector,
                                  bool setClock = false,
                                  bool runRebootTest = false)
        {
            this.serviceModel = serviceModel;
            this.deviceSelector = deviceSelector;

            // Force connection service startup

            (this.deviceSelector as ViewModel<Device>).Active = true;

            // The given models are copied into a new list, so later changes to the source sequence
            // do not reach this list.
            ViewModels = new BindingList<ViewModel>(new List<ViewModel>(models));
            foreach (var resource in resources)
            {
                // Empty entries are skipped; every other entry is loaded as a relative URI and
                // merged into the application resources.
                if (resource != string.Empty)
                {
                    var dict = LoadComponent(new Uri(resource, UriKind.Relative)) as ResourceDictionary;
                    this.Resources.MergedDictionaries.Add(dict);
                }
            }

            // setClock wins when both flags are true.
            if (setClock)
            {
                Title = "CLOCK SETUP";
                ConnectionVisibility = Visibility.Visible;
                // The job runs on a pool thread, so the constructor returns and the UI can start;
                // the job then waits for the Notifier.
                Task.Factory.StartNew(() => StartClockSet());
            }
            else if (runRebootTest)
            {
                Title = "REBOOT TEST - CLOCK SETUP";
                ConnectionVisibility = Visibility.Visible;
                Task.Factory.StartNew(() => StartRebootTest());
            }
            else
            {
                Title = "ACTIVATING WINDOWS";
                ConnectionVisibility = Visibility.Hidden;
                Task.Factory.StartNew(() => StartActivationTimer());
            }
        }

        private void StartRebootTest()
        {
            WaitUIReady();

			lock(UIUpdateLocker)
			{
				Notifier.Notify = "WAITING FOR CONNECTION";
                Thread.Sleep(2000);
			}

            while (!clockIsSet)
            {
                SetupClock();
            }

			lock(UIUpdateLocker)
			{
				Notifier.Notify = "CLOCK SET SUCCESSFULLY. ";
                Thread.Sleep(5000);
			}

            // Log the reboot time
            var bootlogfile = "C:\\BootLoader\\PrimaryImage\\rebootlog.txt";
            // Year 2050 marks the case where no earlier entry was read, and is checked again
            // below.
            var lastReboot = new DateTime(2050, 1, 1);

            // First read the last reboot time from the file
            if (System.IO.File.Exists(bootlogfile))
            {
                // Lines have the form "DELTA <minutes>: <timestamp>". Everything after the first
                // colon is parsed, so the colons inside the time stay in the parsed text. An
                // existing but empty file makes Last() throw.
                string lastLine = System.IO.File.ReadLines(bootlogfile).Last();
                var index = lastLine.IndexOf(":") + 1;
                lastLine = lastLine.Substring(index, lastLine.Length - index);

                var culture = System.Globalization.CultureInfo.GetCultureInfo("en-us");
                lastReboot = DateTime.Parse(lastLine, culture);
            }

            // Now write the time since the last reboot to the file
            using (var sw = System.IO.File.AppendText(bootlogfile))
            {
                // Written in en-US, as the next run reads it.
                var culture = System.Globalization.CultureInfo.GetCultureInfo("en-us");
                // With no earlier entry, a zero delta is logged.
                if (lastReboot.Year == 2050)
                {
                    sw.WriteLine("DELTA 0.00: " + DateTime.Now.ToString(culture));
                }
                else
                {
                    var timeSinceReboot = DateTime.Now.Subtract(lastReboot).TotalMinutes;
                    // Keeps two decimals without rounding, e.g. 125.678 minutes becomes 12567.8,
                    // then 12567, then 125.67.
                    timeSinceReboot = Math.Truncate(timeSinceReboot * 100) / 100;
                    sw.WriteLine("DELTA " + timeSinceReboot + ": " + DateTime.Now.ToString(culture));
                }
            }

			lock(UIUpdateLocker)
			{
				Notifier.Notify = "HARD BOOTING ";
                Thread.Sleep(5000);
			}

            // Reboot
            RebootCommand.Reboot(string.Empty);
        }

        /// <summary>
        /// Same clock loop as the reboot test, then the process exits once the success message has
        /// been shown.
        /// </summary>
        private void StartClockSet()
        {
            WaitUIReady();

			lock(UIUpdateLocker)
			{
				Notifier.Notify = "WAITING FOR CONNECTION";
                Thread.Sleep(2000);
			}

            while (!clockIsSet)
            {
                SetupClock();
            }

			lock(UIUpdateLocker)
			{
				Notifier.Notify = "CLOCK SET SUCCESSFULLY";
                Thread.Sleep(5000);
			}

            Environment.Exit(0);
        }

        /// <summary>
        /// One activation attempt starts immediately; the loop then waits out each countdown before
        /// trying again, until WindowsActivated is true.
        /// </summary>
        private void StartActivationTimer()
        {
            WaitUIReady();

            Task.Factory.StartNew(() =>
                {
                    ImageUtilities.ActivateOS();
                });

            Notifier.Notify = "";

            while (!WindowsActivated())
            {
                var autoEvent = new AutoResetEvent(false);
                // A count of 20 with the 1000 ms period below gives about 20 seconds per wait,
                // counted down on screen as asterisks.
                var statusChecker = new StatusChecker(20);
                var timerCallback = new TimerCallback(statusChecker.CheckStatus);

                var timer = new System.Threading.Timer(timerCallback, autoEvent, 1000, 1000);
                // Blocks this job thread until StatusChecker signals the event at the end of its
                // countdown.
                autoEvent.WaitOne();
                ActivateOSAttempt();
                // Disposed after each wait so that every loop pass starts with a fresh timer and a
                // fresh counter.
                timer.Dispose();
            }

            Task.Factory.StartNew(() =>
                {
                    // Runs only after activation is confirmed, and is not awaited before the
                    // process exits.
                    ImageUtilities.DisableNetworkAdapter("Ethernet");
                });

			lock(UIUpdateLocker)
			{
				Notifier.Notify = "FINALIZING SYSTEM";
                Thread.Sleep(5000);
			}

            Environment.Exit(0);
        }

        private void WaitUIReady()
        {
            // Polls once a second, with no limit, until UI.Notifier is available.
            while (Notifier == null)
            {
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Compares only year, month and day. When they differ, the local time is set from the
        /// device and clockIsSet stays false, so the next call checks again. When they match, the
        /// flag is set. While no device is connected, each call sleeps 1 s.
        /// </summary>
        private void SetupClock()
        {
            try
            {
                if (deviceSelector.ActiveDevice != null && deviceSelector.ActiveDevice.Status == CommunicationStatus.Connected)
                {
                    // Throws if the clock resource returns nothing, and a record that is not Data
                    // gives null and throws on TimeStamp; both end up in the catch below, and the
                    // caller's loop retries.
                    var activeDeviceClock = deviceSelector.ActiveDevice.Get(Resource.Clock).First() as Data;

                    if (DateTime.Now.Year != activeDeviceClock.TimeStamp.Year ||
                        DateTime.Now.Month != activeDeviceClock.TimeStamp.Month ||
                        DateTime.Now.Day != activeDeviceClock.TimeStamp.Day)
                    {
						lock(UIUpdateLocker)
						{
							Notifier.Notify = "SETTING CLOCK";
                            Thread.Sleep(4000);
							Notifier.Notify = "";
						}

                        ImageUtilities.SetTime(activeDeviceClock.TimeStamp);
                    }
                    else
                    {
                        clockIsSet = true;
                    }
                }
                else
                {
                    Thread.Sleep(1000);
                }
            }
            catch (Exception e)
            {
                // Errors are only surfaced through Error; the calling loop keeps retrying.
                Error = e.Message;
            }
        }

        /// <summary>
        /// The message is held for 2 s under the lock, then the activation call is started without
        /// waiting for it to finish.
        /// </summary>
        private void ActivateOSAttempt()
        {
			lock(UIUpdateLocker)
			{
	            Notifier.Notify = "ATTEMPTING TO ACTIVATE OS";
				Thread.Sleep(2000);
				Notifier.Notify = "";
			}

            Task.Factory.StartNew(() =>
                {
                    ImageUtilities.ActivateOS();
                });
        }

        public class StatusChecker
        {
            private int invokeCount;
            private int initialCount;

            public StatusChecker(int count)
            {
                invokeCount = count;
                initialCount = invokeCount;
            }

            /// <summary>
            /// With initialCount 20, the ticks leave 19 down to 0. Ticks 19..1 show that many
            /// asterisks. At 0, 0 % 20 is 0, so the text is cleared. The counter is then reset to
            /// 20 and the event is signalled, which releases the waiting activation loop.
            /// </summary>
            public void CheckStatus(Object stateInfo)
            {
                AutoResetEvent autoEvent = (AutoResetEvent)stateInfo;

                invokeCount--;

                if (invokeCount % initialCount == 0)
                {
                    UI.Notifier.Notify = "";
                }
                else
                {
                    var periods = "";
                    for (int i = 0; i < invokeCount; i ++)
                    {
                        periods = periods + "*";
                    }
										lock(UIUpdateLocker)
										{
											UI.Notifier.Notify = periods;
										}
                }

                if (invokeCount == 0)
                {
                    invokeCount = initialCount;
                    autoEvent.Set();
                }
            }
        }

        private bool WindowsActivated()
        {
            // Version 6 or higher is required before the licensing check is called.
            return (Environment.OSVersion.Version.Major >= 6) && IsGenuineWindows();
        }

        public enum SL_GENUINE_STATE
        {
            SL_GEN_STATE_IS_GENUINE = 0x00000000,
            SL_GEN_STATE_INVALID_LICENSE = 0x00000001,
            SL_GEN_STATE_TAMPERED = 0x00000002,
            SL_GEN_STATE_LAST = 0x00000003
        }

        /// <summary>
        /// Returns false whenever the call returns a nonzero code or throws, for example when the
        /// DLL cannot be loaded; the failure is only written to the console.
        /// </summary>
        public static bool IsGenuineWindows()
        {
            bool genuine = false;

            var svcid = new Guid("55c92734-d682-4d71-983e-d6ec3f16059f");
            // The GUID is passed by reference as the application identifier for the query.
            Guid sppID = svcid; 

            try
            {
                // Starts from a value other than genuine, so the result counts only if the call
                // writes IS_GENUINE.
                SL_GENUINE_STATE state = SL_GENUINE_STATE.SL_GEN_STATE_LAST;
                uint ret = SLIsGenuineLocal(ref sppID, ref state, IntPtr.Zero);

                if (ret == 0)
                {
                    genuine = (state == SL_GENUINE_STATE.SL_GEN_STATE_IS_GENUINE);
                }
                else
                {
                    Console.WriteLine("Error getting information {0}", ret.ToString());
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return genuine;
        }

        /// <summary>
        /// Native licensing query; a return value of 0 means the call succeeded, and the state
        /// comes back through the ref argument.
        /// </summary>
        [DllImport("Slwga.dll", CharSet = CharSet.Unicode)]
        internal static extern uint SLIsGenuineLocal(ref Guid slid, [In, Out] ref SL_GENUINE_STATE genuineState, IntPtr val3);
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        protected void ChangeProperty(string property)
        {
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        #endregion
    }
}
