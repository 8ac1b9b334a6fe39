using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// What a rack reports of the module in a slot.
    /// </summary>
    public class ModuleInformation : Record
    {
        private bool cmsLicense;
        private bool cmsHDLicense;
        private bool cmsSDLicense;
        private bool remoteConfigLicense;

        /// <summary>
        /// True when the module is licensed for condition monitoring (CMS).
        /// </summary>
        public bool CmsLicense
        {
            get { return cmsLicense; }
            set { Set(ref cmsLicense, value); }
        }

        /// <summary>
        /// True when the module is licensed for high-definition condition monitoring.
        /// </summary>
        public bool CmsHDLicense
        {
            get { return cmsHDLicense; }
            set { Set(ref cmsHDLicense, value); }
        }

        /// <summary>
        /// True when the module is licensed to keep condition-monitoring data on its SD card.
        /// </summary>
        public bool CmsSDLicense
        {
            get { return cmsSDLicense; }
            set { Set(ref cmsSDLicense, value); }
        }

        /// <summary>
        /// True when the module may be configured remotely.
        /// </summary>
        public bool RemoteConfigLicense
        {
            get { return remoteConfigLicense; }
            set { Set(ref remoteConfigLicense, value); }
        }

        private System.Guid typeId;
        private string serialNumber;
        private string firmwarePartNumber;
        private int firmwareMajorRevision;
        private int firmwareMinorRevision;
        private int firmwareBuildNumber;

        /// <summary>
        /// The slot number as shown to the user.
        /// </summary>
        public string NumberUI
        {
            get { return Number.ToString(System.Globalization.CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// The kind of module (a ConfigurationRetrieve type id).
        /// </summary>
        public System.Guid TypeId
        {
            get { return typeId; }
            set { Set(ref typeId, value); }
        }

        /// <summary>
        /// The serial number of the module's hardware.
        /// </summary>
        public string SerialNumber
        {
            get { return serialNumber; }
            set { Set(ref serialNumber, value); }
        }

        /// <summary>
        /// The part number of the firmware the module runs; firmware images are matched to the
        /// module by it.
        /// </summary>
        public string FirmwarePartNumber
        {
            get { return firmwarePartNumber; }
            set { Set(ref firmwarePartNumber, value); }
        }

        /// <summary>
        /// The major number of the firmware revision the module runs.
        /// </summary>
        public int FirmwareMajorRevision
        {
            get { return firmwareMajorRevision; }
            set { Set(ref firmwareMajorRevision, value); }
        }

        /// <summary>
        /// The minor number of the firmware revision the module runs.
        /// </summary>
        public int FirmwareMinorRevision
        {
            get { return firmwareMinorRevision; }
            set { Set(ref firmwareMinorRevision, value); }
        }

        /// <summary>
        /// The build number of the firmware revision the module runs.
        /// </summary>
        public int FirmwareBuildNumber
        {
            get { return firmwareBuildNumber; }
            set { Set(ref firmwareBuildNumber, value); }
        }
        private int number;
        private Guid parentId;

        /// <summary>
        /// The slot number of the module in its rack.
        /// </summary>
        public int Number
        {
            get { return number; }
            set { Set(ref number, value); }
        }

        /// <summary>
        /// The device the module belongs to.
        /// </summary>
        public Guid ParentId
        {
            get { return parentId; }
            set { Set(ref parentId, value); }
        }
        private bool bncSupported;
        /// <summary>
        /// True when the module has BNC buffered outputs.
        /// </summary>
        public bool BNCSupported
        {
            get { return bncSupported; }
            set { Set(ref bncSupported, value); }
        }
    }
}
