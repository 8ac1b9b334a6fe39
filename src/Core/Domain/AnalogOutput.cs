using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An analog output (4-20 mA) of a module.
    /// </summary>
    public class AnalogOutput : Record
    {
    }
}
