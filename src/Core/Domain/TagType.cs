namespace Normevex.Core.Domain
{
    /// <summary>
    /// The level of a tag in the asset tree.
    /// </summary>
    public enum TagType
    {
        /// <summary>
        /// A machine train.
        /// </summary>
        AssetLevel1 = 1,

        /// <summary>
        /// A case of a train.
        /// </summary>
        AssetLevel2 = 2
    }
}
