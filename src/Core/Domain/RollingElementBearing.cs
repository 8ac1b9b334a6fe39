using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The geometry of a rolling-element bearing.
    /// </summary>
    public class RollingElementBearing : Record
    {
    }
}
