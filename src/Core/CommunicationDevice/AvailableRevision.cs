using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Normevex.Core.Repository;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// The firmware images on disk that the modules of a rack can be upgraded to. An image is a
    /// file named PARTNUMBER_MAJOR.MINOR.BUILD.bin (for example SAM_MAIN_FIRMWARE_2.3.14.bin) in
    /// the Firmware folder beside the program or in the Firmware folder of the common application
    /// data (RepositoryService.CommonApplicationDataPath). For each part number the highest
    /// revision found wins.
    /// </summary>
    public class AvailableRevision
    {
        /// <summary>
        /// The name of the folders that hold the firmware images.
        /// </summary>
        public const string FirmwareFolder = "Firmware";

        /// <summary>
        /// The extension of a firmware image.
        /// </summary>
        public const string ImageExtension = ".bin";

        private readonly string[] folders;

        /// <summary>
        /// Looks in the Firmware folder beside the program and in the one under the common
        /// application data.
        /// </summary>
        public AvailableRevision()
            : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FirmwareFolder),
                   Path.Combine(RepositoryService.CommonApplicationDataPath, FirmwareFolder))
        {
        }

        /// <summary>
        /// Looks in the folders given, in order; a folder that does not exist is skipped.
        /// </summary>
        public AvailableRevision(params string[] folders)
        {
            this.folders = folders;
        }

        /// <summary>
        /// The newest image of each firmware part number, keyed by part number: the revision and
        /// the path of the image file. Files whose names do not follow the pattern are skipped and
        /// logged; a folder that cannot be read is logged and skipped.
        /// </summary>
        public Dictionary<string, Tuple<Version, string>> GetAvailableUpgrades()
        {
            var upgrades = new Dictionary<string, Tuple<Version, string>>(StringComparer.OrdinalIgnoreCase);
            foreach (var folder in folders.Where(Directory.Exists))
            {
                string[] files;
                try
                {
                    files = Directory.GetFiles(folder, "*" + ImageExtension);
                }
                catch (Exception ex)
                {
                    Log.AtError("AvailableRevision: cannot read " + folder + ": " + ex.Message);
                    continue;
                }
                foreach (var file in files.OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                {
                    string partNumber;
                    Version revision;
                    if (!TryParse(Path.GetFileNameWithoutExtension(file), out partNumber, out revision))
                    {
                        Log.AtWarning("AvailableRevision: " + file + " is not named PARTNUMBER_MAJOR.MINOR.BUILD" + ImageExtension);
                        continue;
                    }
                    Tuple<Version, string> known;
                    if (!upgrades.TryGetValue(partNumber, out known) || known.Item1 < revision)
                    {
                        upgrades[partNumber] = Tuple.Create(revision, file);
                    }
                }
            }
            return upgrades;
        }

        private static bool TryParse(string name, out string partNumber, out Version revision)
        {
            partNumber = null;
            revision = null;
            var separator = name.LastIndexOf('_');
            if (separator <= 0 || separator == name.Length - 1)
            {
                return false;
            }
            if (!Version.TryParse(name.Substring(separator + 1), out revision) || revision.Build < 0 || revision.Revision >= 0)
            {
                revision = null;
                return false;
            }
            partNumber = name.Substring(0, separator);
            return true;
        }
    }
}
