using System;

namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// Runs registered actions again and again at its rate, on a background thread.
    /// </summary>
    public interface IPoller
    {
        string Name { get; }

        int Rate { get; }

        /// <summary>
        /// Adds an action that runs on every pass; the poller starts with its first action.
        /// </summary>
        void Loop(Action action);
    }
}
