namespace Normevex.Core.Model.Templates
{
    /// <summary>
    /// Makes one record from one template.
    /// </summary>
    public class SingleRecordStrategy : ITemplateStrategy
    {
    }
}
