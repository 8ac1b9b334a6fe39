namespace Normevex.Core.Model.Templates
{
    /// <summary>
    /// A way in which a store makes records from templates.
    /// </summary>
    public interface ITemplateStrategy
    {
    }
}
