using System;
using Normevex.Core.Extensions;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Looks up display strings by key. The strings are the client's resources, so the client
    /// sets Resolver at start; without one, or when it has no string for a key, the key itself is
    /// the display string.
    /// </summary>
    public static class StringTable
    {
        /// <summary>
        /// Gives the display string for a key, or null or empty when it has none.
        /// </summary>
        public static Func<string, string> Resolver { get; set; }

        /// <summary>
        /// The display string for the key, or the key itself when there is none.
        /// </summary>
        public static string Get(string key)
        {
            if (key.IsNullOrEmpty()) return key;
            var resolver = Resolver;
            if (resolver == null) return key;
            try
            {
                var value = resolver(key);
                return value.IsNullOrEmpty() ? key : value;
            }
            catch (Exception ex)
            {
                ex.Log("StringTable: no string for " + key);
                return key;
            }
        }
    }
}
