// Stand-in for the server program that commands the racks: not the real server.
using System.IO;
using System.ServiceModel;
using System.Threading;
using Normevex.Core.CommunicationDevice;

namespace Normevex.StandIn
{
    /// <summary>
    /// The one simulated device. A simulator file that exists starts it; its records are the ones
    /// held in the memory repository's store "SimulatedDevice" (send them there to give the
    /// device data).
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DeviceService : IDeviceService
    {
        public const string DataStore = "SimulatedDevice";

        private readonly RepositoryService memory;
        private readonly EventCollectionService events;
        private string simulator;

        public DeviceService(RepositoryService memory, EventCollectionService events)
        {
            this.memory = memory;
            this.events = events;
        }

        public bool IsAlive()
        {
            return true;
        }

        public bool ActivateSimulator(string file)
        {
            var progress = OperationContext.Current.GetCallbackChannel<IDeviceServiceEvents>();
            DeactivateSimulator();
            progress.ReportProgress("Opening " + file, 1, 2);
            if (!File.Exists(file))
            {
                progress.ReportFinished("No simulator file " + file, false);
                return false;
            }
            simulator = file;
            progress.ReportProgress("Starting " + Path.GetFileNameWithoutExtension(file), 2, 2);
            progress.ReportFinished("Simulator " + Path.GetFileNameWithoutExtension(file) + " running", true);
            events.CollectSystemEvent("Simulator " + file + " started");
            return true;
        }

        public void DeactivateSimulator()
        {
            var stopped = Interlocked.Exchange(ref simulator, null);
            if (stopped != null)
            {
                events.CollectSystemEvent("Simulator " + stopped + " stopped");
            }
        }

        public byte[] GetData()
        {
            return simulator == null ? new byte[0] : memory.Retrieve(DataStore);
        }
    }
}
