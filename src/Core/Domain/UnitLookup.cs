using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An entry of the table that pairs the units of the unit sets, kept with the templates.
    /// </summary>
    public class UnitLookup : Record
    {
    }
}
