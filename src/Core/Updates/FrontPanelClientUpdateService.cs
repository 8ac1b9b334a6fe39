using System;
using System.IO;
using Normevex.Core.Client;
using Normevex.Core.Interfaces;
using Normevex.Core.Service;

namespace Normevex.Core.Updates
{
    /// <summary>
    /// Takes a client update from a removable drive: when the drive detector finds the update
    /// package (a zip archive of the image's folder, as ImageUtilities unpacks images), it is
    /// unpacked over the primary image that the panel's boot loader starts from, so that the
    /// panel runs it from its next start, with the LED lights showing the update meanwhile.
    /// </summary>
    public class FrontPanelClientUpdateService : IClientService
    {
        /// <summary>
        /// The name of the update package on the drive.
        /// </summary>
        public const string UpdatePackage = "FrontPanelUpdate.zip";

        private readonly RemovableDriveDetector detector;
        private readonly LEDLightsStateService lights;

        public FrontPanelClientUpdateService(RemovableDriveDetector detector, LEDLightsStateService lights)
        {
            this.detector = detector;
            this.lights = lights;
        }

        public void Start()
        {
            detector.RemovableDriveSearchFiles.Add(UpdatePackage);
            detector.FileExistsNotification += OnFileFound;
        }

        private void OnFileFound(object sender, string file)
        {
            if (!string.Equals(Path.GetFileName(file), UpdatePackage, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            lights.State = LEDLightsStateService.LightsState.Updating;
            try
            {
                if (new ImageUtilities().UnPackImage(file, ImageUtilities.PrimaryImageFolder, true))
                {
                    Log.AtInfo("Client update installed from " + file);
                }
            }
            finally
            {
                lights.State = LEDLightsStateService.LightsState.Running;
            }
        }
    }
}
