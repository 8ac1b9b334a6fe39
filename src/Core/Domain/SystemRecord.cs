using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The rack-wide system settings.
    /// </summary>
    public class SystemRecord : Record
    {
        private string rackName;

        /// <summary>
        /// The name of the rack.
        /// </summary>
        public string RackName
        {
            get { return rackName; }
            set { Set(ref rackName, value); }
        }
    }
}
