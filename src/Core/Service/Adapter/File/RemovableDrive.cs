using Normevex.Core.Client;

namespace Normevex.Core.Service.Adapter.File
{
    /// <summary>
    /// The folder of a removable drive (the panel's SD card), as the drive detector finds it.
    /// </summary>
    public class RemovableDrive : IDriveFolder
    {
        public RemovableDrive(RemovableDriveDetector detector, string name)
        {
        }
    }
}
