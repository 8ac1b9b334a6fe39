using System;
using System.Threading.Tasks;

namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Starting background work whose failures are logged instead of lost in an unobserved task.
    /// </summary>
    public static class TaskExtensions
    {
        /// <summary>
        /// Starts the action on the factory and logs any exception it throws, under the message
        /// when one is given.
        /// </summary>
        public static Task StartAction(this TaskFactory factory, Action action, string message = "")
        {
            return factory.StartNew(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    ex.Log(message.IsNullOrEmpty() ? "Background action failed" : message);
                }
            });
        }
    }
}
