namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// What every WCF channel wrapper of the client exposes, whatever its contract: whether its
    /// channel to the server program is open, a way to close it for good, and a way to point it
    /// at the server program of another machine.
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

        /// <summary>
        /// Points the channel at the host given, on its endpoint's port and path, or back at the
        /// address it was made with when host is null, and connects there.
        /// </summary>
        void PointAt(string host);
    }
}
