using System;
using System.Threading;
using Xunit;

namespace Normevex.Tests
{
    /// <summary>
    /// Waits for what the program does on its own threads.
    /// </summary>
    internal static class Wait
    {
        /// <summary>
        /// Waits until the condition holds, for at most the seconds given; whether it held.
        /// </summary>
        public static bool For(Func<bool> condition, int seconds = 40)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Waits until the condition holds; the test fails when it does not within 10 seconds.
        /// </summary>
        public static void Until(Func<bool> condition)
        {
            Assert.True(For(condition, 10), "Timed out waiting.");
        }
    }
}
