using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A scale (unit set) preference.
    /// </summary>
    public class ScaleType : Record
    {
    }
}
