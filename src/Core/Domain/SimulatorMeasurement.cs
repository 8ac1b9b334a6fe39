using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A measurement value that the simulator plays.
    /// </summary>
    public class SimulatorMeasurement : Record
    {
    }
}
