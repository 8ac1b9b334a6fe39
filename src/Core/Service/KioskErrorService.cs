using System;
using System.Runtime.InteropServices;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Service
{
    /// <summary>
    /// Keeps errors from stopping the kiosk: no Windows error box waits for a keyboard the panel
    /// does not have, and an unhandled exception is logged before the process ends.
    /// </summary>
    public class KioskErrorService : IClientService
    {
        private const uint FailCriticalErrors = 0x0001;
        private const uint NoGeneralProtectionFaultErrorBox = 0x0002;
        private const uint NoOpenFileErrorBox = 0x8000;

        public void Start()
        {
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetErrorMode(FailCriticalErrors | NoGeneralProtectionFaultErrorBox | NoOpenFileErrorBox);
            }
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = e.ExceptionObject as Exception;
            if (exception != null)
            {
                Log.LogFrontPanelLWTException(exception);
            }
            Log.AtError("Unhandled exception" + (e.IsTerminating ? ", the client ends: " : ": ") + e.ExceptionObject);
        }

        [DllImport("kernel32.dll")]
        private static extern uint SetErrorMode(uint mode);
    }
}
