using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A command to a channel (its Id): the Status bits say which command, Enabled whether it is
    /// switched on or off.
    /// </summary>
    public class ControlCommand : Record
    {
        private uint status;
        private bool enabled;

        public uint Status
        {
            get { return status; }
            set { Set(ref status, value); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { Set(ref enabled, value); }
        }
    }
}
