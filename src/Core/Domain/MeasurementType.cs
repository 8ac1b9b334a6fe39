using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The template of a measurement.
    /// </summary>
    public class MeasurementType : Record
    {
    }
}
