namespace Normevex.Core.Model.Templates
{
    /// <summary>
    /// Makes a branch of records of one type from a template branch.
    /// </summary>
    public class HomogeneousStrategy : ITemplateStrategy
    {
    }
}
