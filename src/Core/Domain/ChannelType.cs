using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The template of a channel: its kind and whether it is virtual.
    /// </summary>
    public class ChannelType : Record
    {
        private string name;
        private bool isVirtual;
        private bool useZeroPosition;

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }

        /// <summary>
        /// Whether channels of the type are computed rather than wired to an input.
        /// </summary>
        public bool IsVirtual
        {
            get { return isVirtual; }
            set { Set(ref isVirtual, value); }
        }

        /// <summary>
        /// Whether channels of the type measure position from a zero (gap) setting.
        /// </summary>
        public bool UseZeroPosition
        {
            get { return useZeroPosition; }
            set { Set(ref useZeroPosition, value); }
        }
    }
}
