namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// The names under which the pollers are registered in the container, so that a module
    /// resolves the same poller that ClientModule (Fast, Middle) or the module itself (Overall)
    /// registers.
    /// </summary>
    public static class Pollers
    {
        /// <summary>
        /// The fast poller of ClientModule, on which live data is read.
        /// </summary>
        public const string Fast = "Fast";

        /// <summary>
        /// The middle-rate poller of ClientModule.
        /// </summary>
        public const string Middle = "Middle";

        /// <summary>
        /// The slow poller on which the maintenance application forces the waveform collection.
        /// </summary>
        public const string Overall = "Overall";
    }
}
