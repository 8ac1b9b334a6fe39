using Normevex.Core.Model;

namespace Normevex.Core.Domain.CMS
{
    /// <summary>
    /// The geometry of a rolling-element bearing.
    /// </summary>
    public class RollingElementBearing : Record
    {
    }
}
