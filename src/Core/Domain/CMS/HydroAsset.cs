using Normevex.Core.Model;

namespace Normevex.Core.Domain.CMS
{
    /// <summary>
    /// An asset of a hydro unit.
    /// </summary>
    public class HydroAsset : Record
    {
    }
}
