using System;

namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Counting with integers.
    /// </summary>
    public static class IntegerExtensions
    {
        /// <summary>
        /// Runs the action count times with the run's index, from 0; nothing for a count below 1.
        /// </summary>
        public static void Times(this int count, Action<int> action)
        {
            for (var i = 0; i < count; i++)
            {
                action(i);
            }
        }
    }
}
