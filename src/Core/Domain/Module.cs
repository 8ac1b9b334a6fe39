using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A module in a slot of the rack.
    /// </summary>
    public class Module : Record
    {
    }
}
