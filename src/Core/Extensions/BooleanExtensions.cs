namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Boolean helpers that read as sentences; If stands beside the null tests in
    /// ObjectExtensions.
    /// </summary>
    public static class BooleanExtensions
    {
        /// <summary>
        /// The negation, so that a chain such as IsConnected.Not().If(...) reads left to right.
        /// </summary>
        public static bool Not(this bool value)
        {
            return !value;
        }
    }
}
