using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An alarm setpoint of a measurement.
    /// </summary>
    public class SetPoint : Record
    {
    }
}
