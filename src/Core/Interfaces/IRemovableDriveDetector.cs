using System;
using System.Collections.Generic;
using System.IO;

namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// Watches the removable drives (SD cards, USB sticks) for files that match the entries of
    /// RemovableDriveSearchFiles, and reports each match once through FileExistsNotification with
    /// the file's full path.
    /// </summary>
    public interface IRemovableDriveDetector
    {
        /// <summary>
        /// What to look for in the root folder of each drive: an entry that starts with a dot is an
        /// extension (".set"), any other entry is a part of the file name ("CalBinary").
        /// </summary>
        IList<string> RemovableDriveSearchFiles { get; }

        event EventHandler<string> FileExistsNotification;

        /// <summary>
        /// The removable drives that are mounted and readable now.
        /// </summary>
        IEnumerable<DriveInfo> GetReadyRemovableDrives();
    }
}
