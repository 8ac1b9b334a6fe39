namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// What every WCF channel wrapper of the client exposes, whatever its contract: whether its
    /// channel to the server program is open, and a way to close it for good.
    /// </summary>
    public interface IChannelWrapper
    {
        /// <summary>
        /// True while the channel is open and the server answered its last check.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Closes the channel and its factory; the wrapper does not reconnect afterwards.
        /// </summary>
        void Close();
    }
}
