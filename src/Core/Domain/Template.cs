using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A template that new records are made from.
    /// </summary>
    public class Template : Record
    {
    }
}
