using System.ServiceModel;
using Normevex.Core.Wcf;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// The server program's device side as the client uses it: starting and stopping the
    /// simulated device, and reading its records. Progress of an activation comes back through
    /// IDeviceServiceEvents.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IDeviceServiceEvents))]
    public interface IDeviceService : IService
    {
        /// <summary>
        /// Starts simulating the device of the given simulator file (a path on the server's
        /// machine), stopping any simulator that ran: the file's records become the device's
        /// configuration and values, its values played at speed times the pace they were
        /// recorded at. True when it runs.
        /// </summary>
        [OperationContract]
        bool ActivateSimulator(string file, int speed);

        /// <summary>
        /// Stops the simulator, if one runs.
        /// </summary>
        [OperationContract]
        void DeactivateSimulator();

        /// <summary>
        /// The current device and data records of the simulated device, as protobuf bytes; empty
        /// while no simulator runs.
        /// </summary>
        [OperationContract]
        byte[] GetData();

        /// <summary>
        /// Sends a request with its records (protobuf bytes) to the module in the slot of the
        /// simulated device: values to write, commands, or a read's arguments; returns the records
        /// the device answers with, as protobuf bytes.
        /// </summary>
        [OperationContract]
        byte[] Send(Resource resource, int slot, byte[] records);
    }
}
