using System;
using System.IO;

namespace Normevex.Core.Repository
{
    /// <summary>
    /// Where the repository keeps its files: per user, and shared by all users of the machine.
    /// </summary>
    public static class RepositoryService
    {
        public static string ApplicationDataPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Setpoint"); }
        }

        private static string commonApplicationDataPath;
        private static string preferencesDataPath;

        public static string CommonApplicationDataPath
        {
            get { return commonApplicationDataPath ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Setpoint"); }
            set { commonApplicationDataPath = value; }
        }

        /// <summary>
        /// Where the user's preferences are kept: the user's application data unless set (the
        /// embedded front panel keeps them next to the executable).
        /// </summary>
        public static string PreferencesDataPath
        {
            get { return preferencesDataPath ?? ApplicationDataPath; }
            set { preferencesDataPath = value; }
        }
    }
}
