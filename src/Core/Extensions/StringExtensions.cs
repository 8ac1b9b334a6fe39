namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Small helpers for building and testing strings.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The text followed by the other text; a null part counts as empty.
        /// </summary>
        public static string AppendAfter(this string text, string after)
        {
            return (text ?? string.Empty) + (after ?? string.Empty);
        }

        public static bool IsNullOrEmpty(this string text)
        {
            return string.IsNullOrEmpty(text);
        }

        public static bool IsNotNullOrEmpty(this string text)
        {
            return !string.IsNullOrEmpty(text);
        }

        /// <summary>
        /// The text followed by one space.
        /// </summary>
        public static string SpaceAfter(this string text)
        {
            return text + " ";
        }

        /// <summary>
        /// The text with its {0}, {1}, ... replaced by the values, as string.Format does.
        /// </summary>
        public static string FormatWith(this string text, params object[] values)
        {
            return string.Format(text, values);
        }
    }
}
