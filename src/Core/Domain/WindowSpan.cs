using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A spectrum window span.
    /// </summary>
    public class WindowSpan : Record
    {
    }
}
