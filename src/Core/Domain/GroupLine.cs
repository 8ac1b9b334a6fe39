using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A line of a display group.
    /// </summary>
    public class GroupLine : Record
    {
    }
}
