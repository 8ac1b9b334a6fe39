using System.ServiceModel;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// The device service's callback: progress of a long device operation.
    /// </summary>
    public interface IDeviceServiceEvents
    {
        /// <summary>
        /// A step of the running operation was reached.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ReportProgress(string message, int step, int totalSteps);

        /// <summary>
        /// The running operation ended, well or not.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ReportFinished(string message, bool success);
    }
}
