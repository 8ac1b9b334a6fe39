using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An order-tracking (nX) measurement setting.
    /// </summary>
    public class NX : Record
    {
    }
}
