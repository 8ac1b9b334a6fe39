using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A value that a channel measures.
    /// </summary>
    public class Measurement : Record
    {
    }
}
