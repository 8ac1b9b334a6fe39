namespace Normevex.Core.Domain
{
    /// <summary>
    /// What a tag names: a level of the asset tree, or the machine train or case that a channel
    /// measures.
    /// </summary>
    public enum TagType
    {
        AssetLevel1,
        AssetLevel2,
        Train,
        Case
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
