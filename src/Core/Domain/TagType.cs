namespace Normevex.Core.Domain
{
    /// <summary>
    /// The level of a tag in the asset tree, or the machine train or case that a channel's tags
    /// name.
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
        AssetLevel2 = 2,

        /// <summary>
        /// The train a channel measures (a tag whose SourceId is the channel).
        /// </summary>
        Train = 3,

        /// <summary>
        /// The case a channel measures (a tag whose SourceId is the channel).
        /// </summary>
        Case = 4
    }
}
