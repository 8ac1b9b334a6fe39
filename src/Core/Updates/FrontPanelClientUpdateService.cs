using System;
using System.IO;
using Normevex.Core.Client;
using Normevex.Core.Interfaces;
using Normevex.Core.Service;

namespace Normevex.Core.Updates
{
    /// <summary>
    /// Takes a client update from a removable drive: when the drive detector finds the update
    /// package, it is copied into the client's Updates folder (which the panel installs from on
    /// its next start), with the LED lights showing the update meanwhile.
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

        /// <summary>
        /// The folder the packages are copied to.
        /// </summary>
        public static string UpdatesFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updates"); }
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
                Directory.CreateDirectory(UpdatesFolder);
                File.Copy(file, Path.Combine(UpdatesFolder, UpdatePackage), true);
                Log.AtInfo("Client update copied from " + file);
            }
            catch (Exception ex)
            {
                Log.AtError("Client update from " + file + " failed: " + ex.Message);
            }
            finally
            {
                lights.State = LEDLightsStateService.LightsState.Running;
            }
        }
    }
}
