using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The display order of a tag.
    /// </summary>
    public class TagOrder : Record
    {
    }
}
