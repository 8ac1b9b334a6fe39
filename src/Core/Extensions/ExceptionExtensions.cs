using System;

namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Logging of caught exceptions.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Logs the message and the exception, with its inner exceptions, at Error.
        /// </summary>
        public static void Log(this Exception exception, string message)
        {
            Core.Log.AtError(message.AppendAfter(" ").AppendAfter(exception.ToString()));
        }
    }
}
