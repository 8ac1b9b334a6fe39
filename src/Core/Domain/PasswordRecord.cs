using Normevex.Core.CommunicationDevice;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// One password of a rack, as the security manager keeps it in a store and as a license file
    /// carries it.
    /// </summary>
    public class PasswordRecord : Record
    {
        private PasswordType passwordTypeEnum;
        private string password;
        private bool isMasterPassword;

        public PasswordType PasswordTypeEnum
        {
            get { return passwordTypeEnum; }
            set { Set(ref passwordTypeEnum, value); }
        }

        public string Password
        {
            get { return password; }
            set { Set(ref password, value); }
        }

        /// <summary>
        /// True when the password was set as the rack's master password rather than for one
        /// connection.
        /// </summary>
        public bool IsMasterPassword
        {
            get { return isMasterPassword; }
            set { Set(ref isMasterPassword, value); }
        }

        /// <summary>
        /// The name of the password type, for messages.
        /// </summary>
        public string PasswordTypeUI
        {
            get { return PasswordTypeEnum.ToString(); }
        }
    }
}
