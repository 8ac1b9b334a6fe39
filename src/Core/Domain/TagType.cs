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
    }
}
