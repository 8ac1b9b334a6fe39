using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An order-tracking filter.
    /// </summary>
    public class TrackingFilter : Record
    {
    }
}
