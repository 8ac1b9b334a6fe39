using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A remote rack that the user has connected to.
    /// </summary>
    public class RemoteRackConnection : Record
    {
        private string ipAddress;
        private string rackName;
        private string userName;
        private bool isReadOnly;
        private DateTime lastUsed;

        /// <summary>
        /// The address of the rack.
        /// </summary>
        public string IpAddress
        {
            get { return ipAddress; }
            set { Set(ref ipAddress, value); }
        }

        /// <summary>
        /// The name the rack gave when last connected.
        /// </summary>
        public string RackName
        {
            get { return rackName; }
            set { Set(ref rackName, value); }
        }

        /// <summary>
        /// The user the connection is made as.
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { Set(ref userName, value); }
        }

        /// <summary>
        /// Whether the connection only views the rack.
        /// </summary>
        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set { Set(ref isReadOnly, value); }
        }

        /// <summary>
        /// When the connection was last made (UTC).
        /// </summary>
        public DateTime LastUsed
        {
            get { return lastUsed; }
            set { Set(ref lastUsed, value); }
        }

        /// <summary>
        /// Two connections are the same when they go to the same address.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as RemoteRackConnection;
            return other != null && string.Equals(IpAddress, other.IpAddress, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return IpAddress == null ? 0 : IpAddress.ToUpperInvariant().GetHashCode();
        }
    }
}
