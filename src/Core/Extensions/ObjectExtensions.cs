using System;

namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Null tests and conditional actions that read as sentences.
    /// </summary>
    public static class ObjectExtensions
    {
        public static bool IsNull(this object value)
        {
            return value == null;
        }

        public static bool IsNotNull(this object value)
        {
            return value != null;
        }

        public static bool Not(this bool value)
        {
            return !value;
        }

        /// <summary>
        /// Runs the action when the condition holds, and hands the condition on.
        /// </summary>
        public static bool If(this bool condition, Action action)
        {
            if (condition)
            {
                action();
            }
            return condition;
        }
    }
}
