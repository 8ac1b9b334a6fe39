/*
 * Watches removable drives for a touch calibration file and polls for an attached Elo touch
 * device. The constructor registers the "CalBinary" search name with the drive detector and
 * subscribes to its file-exists event, and Start hands CheckEloCalibration to the poller. When a
 * matching file appears, a progress dialog counts down ten seconds for cancel or continue.
 * PerformCalibration then copies the file as CalBinary.bin into two bootloader image folders. The
 * volatile flags are shared across poller, event and worker threads: inUpdate refuses new files
 * until CloseDialog clears it, and eloCalibrated is cleared after a copy.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.Client.Helpers;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Updates;
using EloTouchLibrary;

namespace Normevex.Client.Client
{
    public class EloTouchCalibratorViewModel: IClientService
    {
        /// <summary>
        /// Used both as the name passed to the detector and as the substring that a notified path
        /// must contain.
        /// </summary>
        static string fileRoot = "CalBinary";
        static string calibrationUpdateFileName = fileRoot + ".bin";

        private Window window;
        private volatile bool eloCalibrated;
        private Progress progress;
        private EloTouchWrapper eloWrapper;
        private ImageUtilities utils;
        private volatile bool inUpdate;
        /// <summary>
        /// Serves as the dialog's total steps and as the number of one-second increments after a
        /// copy, so a successful copy fills the bar in about 15 seconds.
        /// </summary>
        private int progressCount = 15;
        IPoller poller;


        public EloTouchCalibratorViewModel(RemovableDriveDetector detector, IPoller poller)
        {
            detector.RemovableDriveSearchFiles.Add(fileRoot);
            detector.FileExistsNotification += CalibrationUpdateFileExistsNotification;
            utils = new ImageUtilities();
            eloWrapper = new EloTouchWrapper();
            this.poller = poller;
        }

        public void Start()
        {
            // Without a poller, no calibration is ever sent.
            if (poller.IsNotNull())
            {
                poller.Loop(CheckEloCalibration);
            }
        }

        /// <summary>
        /// With the device connected, a successful send sets the flag, the next poll finds it set
        /// and clears it, and the poll after sends again. Sends therefore fall on alternate polls,
        /// and a failed send is retried on the next poll.
        /// </summary>
        public void CheckEloCalibration()
        {
            //an extremely rare possibility given our single threaded design using our tunnel, but
            //we must ensure that we're not updating the flash at the same time we're calibrating
            if (eloWrapper.EloDeviceConnected() && !eloCalibrated)
            {
                eloCalibrated = eloWrapper.SendCalibrationFrontPanel();
                return;
            }
            eloCalibrated = false;
        }

        /// <summary>
        /// Called from worker threads, so the window's visibility is read through its dispatcher.
        /// Hiding the window stops the remaining steps early.
        /// </summary>
        private void IncrementSteps(int stepWait, int increments)
        {
            for (var i = 0; i < increments; i++)
            {
                if (window.Dispatcher.Invoke(() => window.Visibility) != Visibility.Visible)
                {
                    break;
                }
                UI.Update(() => progress.IncrementStep());
                Thread.Sleep(stepWait);
            }
        }

        private void CalibrationUpdateFileExistsNotification(object sender, string calibrationUpdatefilePath)
        {
            // this service is presumably already on a non-UI thread but this handler is just to be safe.
            // the client side events are handled on a non-UI thread.
            if (!inUpdate)
            {
                // Other files found by the detector are ignored here, before inUpdate is set.
                if (!calibrationUpdatefilePath.Contains(fileRoot))
                {
                    return;
                }
                
                // Set before the dialog is built, so files reported in the meantime are ignored
                // until CloseDialog clears it.
                inUpdate = true;
                try
                {
                    // Both close callbacks go to CloseDialog, and the last delegate starts
                    // PerformCalibration.
                    progress = new Progress(Progress.FrontPanelUpdatesProgressType, CloseDialog,
                        CloseDialog,
                        () =>
                        {
                            PerformCalibration(calibrationUpdatefilePath);
                        })
                    {
                        TotalSteps = progressCount,
                        CloseEnabled = true,
                        UpdateEnabled = false
                    };
                    // Need this to be asynchronous because we will be setting UI controls active or inactive on window close.
                    UI.BeginUpdate(() =>
                    {
                        try
                        {
                            UI.Update(() => progress.UpdateEnabled = true); // this prevents sudden close at ok dialog
                            PresentMessage(
                                "PressCancelInTenSecondsFPCalibration".Translate().AppendAfter(Environment.NewLine).AppendAfter("PressContinueToNotWait".Translate()), 
                                false, 3000);
                            // The countdown runs on its own task, because ShowDialog below blocks.
                            // It ends after ten one-second waits, or earlier on cancel or
                            // continue. It then disables both buttons and runs the update action
                            // even after a cancel, and PerformCalibration handles the cancel.
                            Task.Factory.StartAction(
                                () =>
                                {
                                    for (var i = 0; !progress.IsCanceled && !progress.IsContinued && i != 10; i++)
                                    {
                                         // allow continue button to operate immediately to abort calibration
                                        Thread.Sleep(1000);
                                        PresentMessage("PressCancelInTenSecondsFPCalibration".Translate().AppendAfter(Environment.NewLine).AppendAfter("PressContinueToNotWait".Translate()).AppendAfter(Environment.NewLine).AppendAfter((i+1).ToString()),
                                            false, 3000);
                                    }
                                    UI.Update(() => progress.UpdateEnabled = false);
                                    UI.Update(() => progress.CloseEnabled = false);
                                    PresentMessage("PressCancelInTenSecondsFPCalibration".Translate().AppendAfter(Environment.NewLine).AppendAfter("PressContinueToNotWait".Translate()).AppendAfter(Environment.NewLine).AppendAfter(10.ToString()),
                                            false, 3000);
                                    progress.UpdateAction(); 
                                });

                            // ShowDialog returns when the viewer closes, and the finally block
                            // then calls CloseDialog again.
                            window = UI.GetWindow<ProgressViewer>(progress);
                            window.ShowDialog();
                        }
                        catch (Exception exception)
                        {
                            PresentMessage("ErrorOccuredClosingDialog".Translate(), true, 5000);
                            Log.AtError(exception.Message);
                            CloseDialog();
                        }
                        finally
                        {
                            CloseDialog();
                        }
                    });
                }
                catch (Exception exception)
                {
                    // If building the dialog fails, CloseDialog still runs so that inUpdate is
                    // cleared and later files are accepted.
                    PresentMessage("ErrorOccuredClosingDialog".Translate(), false, 3000);
                    Log.AtError(exception.Message);
                    CloseDialog();
                }
            }
        }
        void PerformCalibration(string calibrationUpdatefilePath)
        {
            // get off continue/cancel thread to perform copy on another thread. note cancel would get hung on itself if on the same thread.
            Task.Factory.StartAction(
                () =>
                {
                    try
                    {
                        // Stops before copying if the user canceled, the drive file is gone, or
                        // the window is no longer visible.
                        if ((progress.IsCanceled) || (!File.Exists(calibrationUpdatefilePath)) ||
                            (window.Dispatcher.Invoke(() => window.Visibility) != Visibility.Visible))
                        {
                            PresentMessage("CannotAccessCalibrationFileClosingDialog".Translate(), true, 4000);
                            CloseDialog();
                        }
                        else
                        {
                            UI.Update(() => progress.UpdateEnabled = false);
                            UI.Update(() => progress.CloseEnabled = false);

                            // The primary copy runs first. Because of &&, a failed primary copy
                            // skips the secondary copy and is reported as a calibration failure.
                            if (
                                utils.CopyFile(calibrationUpdatefilePath, @"C:\BOOTLOADER\PRIMARYIMAGE\",
                                    calibrationUpdateFileName) && utils.CopyFile(calibrationUpdatefilePath,
                                        @"C:\BOOTLOADER\SECONDARYIMAGE\", calibrationUpdateFileName))
                            {
                                PresentMessage("CopyingCalibrationFile".Translate(), false, 3000);
                                IncrementSteps(1000, progressCount);
                                // Cleared after the copy, so the next poll that finds the device
                                // connected sends calibration again.
                                eloCalibrated = false; //we can't have device calibration detection disrupt the frame buffer update
                                CloseDialog();
                              
                            }
                            else
                            {
                                PresentMessage( "Calibration failed. ", true, 4000);
                                CloseDialog();
                            }
                        }
                    }
                        catch (Exception exception)
                    {
                        PresentMessage("ErrorOccuredClosingDialog".Translate(), true, 5000);
                        Log.AtError(exception.Message);
                        CloseDialog();
                    }
                });
        }

        /// <summary>
        /// inUpdate is cleared last, after the buttons are disabled, the viewer is closed and
        /// progress is reset, so a new file is accepted only after this teardown.
        /// </summary>
        void CloseDialog()
        {
            UI.Update(() => progress.UpdateEnabled = false);
            UI.Update(() => progress.CloseEnabled = false);
            UI.Update(() => UI.CloseDialog<ProgressViewer>(false));
            UI.Update(() => progress.ResetProgress());
            inUpdate = false;
        }

        void PresentMessage(string message, bool pause = true, int millisecondPause = 3000)
        {
            UI.Update(() => progress.Message = message);
            // The pause holds the calling thread for the given milliseconds, after the message is
            // shown, and not the UI thread.
            if (pause)
                Thread.Sleep(millisecondPause);
        }
    }
}
