using System;
using System.Threading;

namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Repeats an action that a busy device may refuse for a while.
    /// </summary>
    public static class RetryExtensions
    {
        /// <summary>
        /// Runs the action at most attempts times: while it throws TException it waits
        /// waitMilliseconds and tries again; the last attempt's TException is thrown on, and any
        /// other exception at once.
        /// </summary>
        public static void On<TException>(this int attempts, int waitMilliseconds, Action action) where TException : Exception
        {
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    action();
                    return;
                }
                catch (TException)
                {
                    if (attempt >= attempts)
                    {
                        throw;
                    }
                }
                Thread.Sleep(waitMilliseconds);
            }
        }
    }
}
