using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A group that measurement templates are listed under in the template editor.
    /// </summary>
    public class MeasurementGroup : Record
    {
    }
}
