using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An event of the rack as the client lists it.
    /// </summary>
    public class EventView : Record
    {
    }
}
