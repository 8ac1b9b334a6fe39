using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Looks through the root folder of every ready removable drive on each pass of its poller,
    /// and raises FileExistsNotification once for each file that matches a search entry. A file
    /// is reported again only after it has gone (drive removed, file deleted) and come back.
    /// </summary>
    public class RemovableDriveDetector : IRemovableDriveDetector
    {
        private readonly SynchronizedCollection<string> searchFiles = new SynchronizedCollection<string>();
        private readonly HashSet<string> reported = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public RemovableDriveDetector(IPoller poller)
        {
            poller.Loop(Search);
        }

        public event EventHandler<string> FileExistsNotification;

        public IList<string> RemovableDriveSearchFiles
        {
            get { return searchFiles; }
        }

        public IEnumerable<DriveInfo> GetReadyRemovableDrives()
        {
            return DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable && d.IsReady).ToList();
        }

        private void Search()
        {
            string[] entries;
            lock (searchFiles.SyncRoot)
            {
                entries = searchFiles.ToArray();
            }
            var present = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (entries.Length > 0)
            {
                foreach (var drive in GetReadyRemovableDrives())
                {
                    try
                    {
                        present.UnionWith(Directory.GetFiles(drive.RootDirectory.FullName)
                            .Where(f => entries.Any(e => Matches(Path.GetFileName(f), e))));
                    }
                    catch (IOException ex)
                    {
                        Log.AtDebug("Removable drive " + drive.Name + " not searched: " + ex.Message);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        Log.AtDebug("Removable drive " + drive.Name + " not searched: " + ex.Message);
                    }
                }
            }
            reported.IntersectWith(present);
            var found = present.Except(reported).ToList();
            reported.UnionWith(found);
            foreach (var file in found)
            {
                Log.AtInfo("Found " + file, "RemovableDriveDetector");
                FileExistsNotification?.Invoke(this, file);
            }
        }

        /// <summary>
        /// True when the file name matches the entry: by extension for an entry that starts with a
        /// dot, else by containing it; case does not matter.
        /// </summary>
        private static bool Matches(string fileName, string entry)
        {
            if (string.IsNullOrEmpty(entry)) return false;
            return entry.StartsWith(".")
                ? string.Equals(Path.GetExtension(fileName), entry, StringComparison.OrdinalIgnoreCase)
                : fileName.IndexOf(entry, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
