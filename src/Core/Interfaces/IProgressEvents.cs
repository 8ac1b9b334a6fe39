using System;

namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// The progress of a long device operation (activating a simulator, sending a configuration,
    /// updating firmware) as the server program reports it. The events are raised on a WCF thread,
    /// not on the UI thread.
    /// </summary>
    public interface IProgressEvents
    {
        /// <summary>
        /// A step was reached: the message for the user, the step and the total number of steps.
        /// </summary>
        event Action<string, int, int> ProgressChanged;

        /// <summary>
        /// The operation ended: the message for the user and whether it succeeded.
        /// </summary>
        event Action<string, bool> ProgressFinished;
    }
}
