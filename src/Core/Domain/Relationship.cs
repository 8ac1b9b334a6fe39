using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A link from a parent record to a child record.
    /// </summary>
    public class Relationship : Record
    {
    }
}
