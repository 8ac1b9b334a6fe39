using System;
using System.Diagnostics;
using System.IO;

namespace Normevex.Core
{
    /// <summary>
    /// The levels that a log line is written at.
    /// </summary>
    public enum LogAt
    {
        Debug,
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// Writes log lines to the trace listeners as "time|level|message", so that a listener can
    /// split them into columns.
    /// </summary>
    public static class Log
    {
        private static readonly object fileLock = new object();

        /// <summary>
        /// The front panel's lightweight trace file, kept beside the other application data.
        /// </summary>
        public static string LightweightTracePath
        {
            get { return Path.Combine(Repository.RepositoryService.ApplicationDataPath, "FrontPanelLWT.log"); }
        }

        public static void At(LogAt level, string message)
        {
            Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + "|" + level + "|" + message);
        }

        public static void AtDebug(string message)
        {
            At(LogAt.Debug, message);
        }

        public static void AtInfo(string message, string category = "")
        {
            At(LogAt.Info, category.Length > 0 ? category + ": " + message : message);
        }

        public static void AtWarning(string message)
        {
            At(LogAt.Warning, message);
        }

        public static void AtError(string message)
        {
            At(LogAt.Error, message);
        }

        /// <summary>
        /// Runs an action between a start and an end line at Debug, and logs its failure at Error
        /// without letting it escape.
        /// </summary>
        public static void It(string name, Action action)
        {
            It(LogAt.Debug, name, action);
        }

        public static void It(LogAt level, string name, Action action)
        {
            var watch = Stopwatch.StartNew();
            At(level, name + " started");
            try
            {
                action();
                At(level, name + " finished in " + watch.ElapsedMilliseconds + " ms");
            }
            catch (Exception ex)
            {
                AtError(name + " failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Logs a named lap: the time since the process started, with the reset flag telling that
        /// a new series of laps begins.
        /// </summary>
        public static void Lap(string name, string message, bool reset = false)
        {
            var elapsed = DateTime.Now - Process.GetCurrentProcess().StartTime;
            AtInfo(message + (reset ? " (start) " : " ") + (long)elapsed.TotalMilliseconds + " ms", name);
        }

        public static void LogFrontPanelLWTStartup()
        {
            WriteLightweightTrace("Startup " + Environment.CommandLine);
        }

        public static void LogFrontPanelLWTException(Exception ex)
        {
            WriteLightweightTrace("Exception " + ex);
        }

        private static void WriteLightweightTrace(string line)
        {
            try
            {
                lock (fileLock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LightweightTracePath));
                    File.AppendAllText(LightweightTracePath, DateTime.Now.ToString("s") + " " + line + Environment.NewLine);
                }
            }
            catch (IOException ex)
            {
                AtError("Lightweight trace not written: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                AtError("Lightweight trace not written: " + ex.Message);
            }
        }
    }
}
