namespace Normevex.Core.Model.Templates
{
    /// <summary>
    /// Keeps one template for each record type.
    /// </summary>
    public class SingleTemplateStrategy : ITemplateStrategy
    {
    }
}
