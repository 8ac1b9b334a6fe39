using Normevex.Core.Client;

namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Display strings looked up by key.
    /// </summary>
    public static class TranslateExtensions
    {
        /// <summary>
        /// The display string for the key, or the key itself when the string table has none.
        /// </summary>
        public static string Translate(this string key)
        {
            return StringTable.Get(key);
        }
    }
}
