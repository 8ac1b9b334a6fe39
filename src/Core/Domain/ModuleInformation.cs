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
    }
}
