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

        public static string CommonApplicationDataPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Setpoint"); }
        }
    }
}
