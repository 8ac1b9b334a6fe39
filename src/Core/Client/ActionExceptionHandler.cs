using System;
using Normevex.Core.Extensions;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Runs an action whose failure must not reach its caller (an event handler): the failure is
    /// logged with the class and method it happened in.
    /// </summary>
    public static class ActionExceptionHandler
    {
        public static void HandleException(Action action, string className, string methodName)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ex.Log(className + "." + methodName + " failed");
            }
        }
    }
}
