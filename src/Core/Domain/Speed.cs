using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A speed measurement source.
    /// </summary>
    public class Speed : Record
    {
    }
}
