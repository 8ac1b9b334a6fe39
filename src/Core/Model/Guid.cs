namespace Normevex.Core.Model
{
    /// <summary>
    /// Ids typed by the kind of record they name, so that a property's initial value says what it
    /// points at: FirstChannelId = Guid&lt;IAsset&gt;.Empty.
    /// </summary>
    public static class Guid<T>
    {
        /// <summary>
        /// The id that names no record of kind T.
        /// </summary>
        public static readonly System.Guid Empty = System.Guid.Empty;
    }
}
