namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// How a firmware upgrade of one module ended.
    /// </summary>
    public enum FirmwareUpgradeResult
    {
        /// <summary>
        /// The image was sent to the module.
        /// </summary>
        Upgraded,

        /// <summary>
        /// No image on disk has the module's firmware part number.
        /// </summary>
        NoImage,

        /// <summary>
        /// The module already runs the revision of the image.
        /// </summary>
        NotNeeded,

        /// <summary>
        /// The image is older than the module's firmware and downgrades are prohibited.
        /// </summary>
        DowngradeRefused,

        /// <summary>
        /// No device is connected, it is read-only, or sending the image failed.
        /// </summary>
        Failed
    }
}
