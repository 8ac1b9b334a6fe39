using Normevex.Core.Model;

namespace Normevex.Core.Domain.CMS
{
    /// <summary>
    /// A channel of a hydro unit.
    /// </summary>
    public class HydroChannel : Record
    {
    }
}
