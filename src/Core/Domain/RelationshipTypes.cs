namespace Normevex.Core.Domain
{
    /// <summary>
    /// What a relationship from a parent record to a child record means.
    /// </summary>
    public enum RelationshipTypes
    {
        HasChild,
        ObjectTemplates,
        PackagedBlock,
        TMM2Measurement,
        FunctionalSafety
    }
}
