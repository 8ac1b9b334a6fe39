using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A Modbus register that publishes a value.
    /// </summary>
    public class ModbusRegister : Record
    {
    }
}
