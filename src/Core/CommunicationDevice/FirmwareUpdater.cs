using System;
using System.Collections.Generic;
using System.IO;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Model;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// Upgrades the firmware of a rack's modules from the images that AvailableRevision finds on
    /// disk. An image is matched to a module by firmware part number; an image older than the
    /// module's firmware is a downgrade, refused when downgrades are prohibited.
    /// </summary>
    public class FirmwareUpdater
    {
        private readonly IDeviceSelector deviceSelector;
        private readonly AvailableRevision availableRevision;

        public FirmwareUpdater(IDeviceSelector deviceSelector, AvailableRevision availableRevision, bool prohibitDowngrades)
        {
            this.deviceSelector = deviceSelector;
            this.availableRevision = availableRevision;
            ProhibitDowngrades = prohibitDowngrades;
        }

        /// <summary>
        /// True when an image older than a module's firmware is not sent.
        /// </summary>
        public bool ProhibitDowngrades { get; private set; }

        /// <summary>
        /// The revision of the module's firmware as the rack reports it.
        /// </summary>
        public static Version CurrentRevision(ModuleInformation module)
        {
            return new Version(Math.Max(module.FirmwareMajorRevision, 0), Math.Max(module.FirmwareMinorRevision, 0),
                               Math.Max(module.FirmwareBuildNumber, 0));
        }

        /// <summary>
        /// The newest image on disk for the module's firmware part number (its revision and file),
        /// or null when there is none.
        /// </summary>
        public Tuple<Version, string> AvailableFor(ModuleInformation module)
        {
            if (string.IsNullOrEmpty(module.FirmwarePartNumber))
            {
                return null;
            }
            Tuple<Version, string> image;
            return availableRevision.GetAvailableUpgrades().TryGetValue(module.FirmwarePartNumber, out image) ? image : null;
        }

        /// <summary>
        /// Sends the newest image for the module to its slot of the active device and waits until
        /// the device has taken it. Nothing is sent when there is no image, when the module runs
        /// that revision already, or when the image is a downgrade and downgrades are prohibited.
        /// </summary>
        public FirmwareUpgradeResult Upgrade(ModuleInformation module)
        {
            var image = AvailableFor(module);
            if (image == null)
            {
                return FirmwareUpgradeResult.NoImage;
            }
            var current = CurrentRevision(module);
            if (image.Item1 == current)
            {
                return FirmwareUpgradeResult.NotNeeded;
            }
            if (image.Item1 < current && ProhibitDowngrades)
            {
                Log.AtWarning("Firmware of slot " + module.Number + ": downgrade from " + current + " to " + image.Item1 + " refused.");
                return FirmwareUpgradeResult.DowngradeRefused;
            }
            var device = deviceSelector.ActiveDevice;
            if (!deviceSelector.IsConnected || device == null || device.IsReadOnly)
            {
                return FirmwareUpgradeResult.Failed;
            }
            try
            {
                var firmware = new FirmwareImage
                {
                    PartNumber = module.FirmwarePartNumber,
                    Revision = image.Item1.ToString(),
                    Image = File.ReadAllBytes(image.Item2)
                };
                using (var stream = new List<Record> { firmware }.ToStream())
                {
                    device.SetStream(Resource.Firmware, stream, module.Number).Wait();
                }
                Log.AtInfo("Firmware of slot " + module.Number + " upgraded from " + current + " to " + image.Item1 + ".");
                return FirmwareUpgradeResult.Upgraded;
            }
            catch (Exception ex)
            {
                ex.Log("Firmware upgrade of slot " + module.Number + " failed");
                return FirmwareUpgradeResult.Failed;
            }
        }
    }
}
