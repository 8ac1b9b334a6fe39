namespace Normevex.Core.Model.Templates
{
    /// <summary>
    /// Makes a branch of records of different types from a template branch.
    /// </summary>
    public class HeterogeneousStrategy : ITemplateStrategy
    {
    }
}
