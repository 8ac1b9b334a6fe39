using System;
using System.Diagnostics;

namespace Normevex.Core.Updates
{
    /// <summary>
    /// Restarts a Windows computer at once, through the system's shutdown command.
    /// </summary>
    public static class RebootCommand
    {
        /// <summary>
        /// Restarts the named computer, or this one when the name is empty, without waiting. True
        /// when the shutdown command accepted the request. Off Windows nothing is restarted: the
        /// refusal is logged and the answer is false.
        /// </summary>
        public static bool Reboot(string computerName)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                Log.AtWarning("Reboot: not on Windows, nothing is restarted.");
                return false;
            }
            var arguments = "/r /f /t 0";
            if (!string.IsNullOrEmpty(computerName))
            {
                arguments += " /m \\\\" + computerName;
            }
            try
            {
                var exitCode = ImageUtilities.RunSystemCommand("shutdown.exe", arguments);
                Log.AtInfo("Reboot: shutdown " + arguments + " answered " + exitCode);
                return exitCode == 0;
            }
            catch (Exception ex)
            {
                Log.AtError("Reboot failed: " + ex.Message);
                return false;
            }
        }
    }
}
