namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// Where the records that a validation engine checks are edited, which decides when it checks
    /// them.
    /// </summary>
    public enum ValidationIn
    {
        /// <summary>
        /// The records are edited in the client's configuration store: every change of the store
        /// is checked as it happens.
        /// </summary>
        ConfigStore,

        /// <summary>
        /// The records are kept by the server: they are checked when a new set arrives and when an
        /// editor asks.
        /// </summary>
        Server
    }
}
