namespace Normevex.Core.Domain
{
    /// <summary>
    /// The kind of a template.
    /// </summary>
    public enum TemplateCategory
    {
        /// <summary>
        /// A template made of one record.
        /// </summary>
        Record = 0,

        /// <summary>
        /// A packaged set of relay logic blocks, saved from the relays screen.
        /// </summary>
        BlockPackaged = 1
    }
}
