// Stand-in for the server program that commands the racks: not the real server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.StandIn
{
    /// <summary>
    /// The one simulated device. Its records are the ones held in the memory repository's store
    /// "SimulatedDevice" (send them there to give the device data). A simulator file starts it
    /// with the file's records, which SimulatorPlayer plays.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DeviceService : IDeviceService
    {
        public const string DataStore = "SimulatedDevice";

        private readonly RepositoryService repository;
        private readonly RepositoryService memory;
        private readonly EventCollectionService events;
        private readonly SimulatorPlayer player;
        private string simulator;

        public DeviceService(RepositoryService repository, RepositoryService memory, EventCollectionService events)
        {
            this.repository = repository;
            this.memory = memory;
            this.events = events;
            player = new SimulatorPlayer(repository, memory);
        }

        public bool IsAlive()
        {
            return true;
        }

        public bool ActivateSimulator(string file, int speed)
        {
            var progress = OperationContext.Current.GetCallbackChannel<IDeviceServiceEvents>();
            DeactivateSimulator();
            progress.ReportProgress("Opening " + file, 1, 2);
            if (!File.Exists(file))
            {
                progress.ReportFinished("No simulator file " + file, false);
                return false;
            }
            List<Record> records;
            try
            {
                records = SimulatorPlayer.Read(file);
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is ProtoBuf.ProtoException)
            {
                progress.ReportFinished("Not a simulator file: " + file + ": " + ex.Message, false);
                return false;
            }
            progress.ReportProgress("Starting " + Path.GetFileNameWithoutExtension(file) + " at speed " + speed, 2, 2);
            player.Play(records, speed);
            simulator = file;
            progress.ReportFinished("Simulator " + Path.GetFileNameWithoutExtension(file) + " running", true);
            events.CollectSystemEvent("Simulator " + file + " started");
            return true;
        }

        /// <summary>
        /// Runs the simulated device of the records already in its store, without a simulator
        /// file: the rack that exists from start.
        /// </summary>
        public void Run(string name)
        {
            simulator = name;
            events.CollectSystemEvent("Simulator " + name + " started");
        }

        public void DeactivateSimulator()
        {
            player.Stop();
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

        /// <summary>
        /// Reads answer from the device's records: Data its values, Clock the time now, Events
        /// its events, Config the configuration the rack runs (the repository's "Diagnostics"
        /// store). Writes change them: Data values by Id, Config the slot's module and configuration
        /// (WriteConfig), UnlatchStatus clears the statuses,
        /// the acknowledgements clear the event counts; any other request's records are kept
        /// among the device's records (by Id).
        /// </summary>
        public byte[] Send(Resource resource, int slot, byte[] request)
        {
            if (simulator == null)
            {
                throw new FaultException("No simulator runs");
            }
            var sent = request == null || request.Length == 0 ? new List<Record>() : RecordSerializer.FromBytes(request);
            lock (memory)
            {
                var records = RecordSerializer.FromBytes(memory.Retrieve(DataStore));
                var answer = new List<Record>();
                switch (resource)
                {
                    case Resource.Data:
                        if (sent.Count == 0)
                        {
                            answer.AddRange(records.OfType<Data>());
                        }
                        foreach (var value in sent.OfType<Data>())
                        {
                            var held = records.OfType<Data>().FirstOrDefault(d => d.Id == value.Id);
                            if (held == null)
                            {
                                records.Add(value);
                            }
                            else
                            {
                                held.Value = value.Value;
                                held.Status = value.Status;
                                held.TimeStamp = DateTime.Now;
                            }
                        }
                        break;
                    case Resource.Clock:
                        answer.Add(new Data { TimeStamp = DateTime.Now });
                        break;
                    case Resource.Config:
                        if (sent.Count == 0)
                        {
                            answer.AddRange(RecordSerializer.FromBytes(repository.Retrieve(Stores.Diagnostics)));
                        }
                        else
                        {
                            WriteConfig(slot, sent);
                        }
                        break;
                    case Resource.Events:
                        answer.AddRange(records.OfType<EventView>());
                        break;
                    case Resource.UnlatchStatus:
                        records.OfType<Data>().ToList().ForEach(d => d.Status = 0);
                        break;
                    case Resource.ResetHeldValues:
                        // The simulated values hold nothing to reset.
                        break;
                    case Resource.AcknowlegeEventAlarms:
                        events.AcknowledgeAlarms();
                        break;
                    case Resource.AcknowlegeEventLogRetrieve:
                        events.AcknowledgeSystemEvents();
                        break;
                    default:
                        records.RemoveAll(r => sent.Any(s => s.Id == r.Id));
                        records.AddRange(sent);
                        break;
                }
                if (sent.Count > 0 || resource == Resource.UnlatchStatus)
                {
                    memory.Send(DataStore, RecordSerializer.ToBytes(records));
                }
                return RecordSerializer.ToBytes(answer);
            }
        }

        /// <summary>
        /// A Config write to the module in the slot. A module's information (as a licence write
        /// sends it) becomes that of the device's module in the slot, in the memory store "Csv".
        /// The other records are configuration: written to the device's own slot, where a whole
        /// configuration is sent (Setup's Send), they replace the configuration the rack runs;
        /// written to another slot, they take the place of the records with their Ids and the
        /// rest of the configuration stays.
        /// </summary>
        private void WriteConfig(int slot, List<Record> sent)
        {
            var devices = RecordSerializer.FromBytes(memory.Retrieve(Stores.Csv));
            var information = sent.OfType<ModuleInformation>().LastOrDefault();
            var module = devices.OfType<ModuleInformation>().FirstOrDefault(m => m.Number == slot);
            if (information != null && module != null)
            {
                information.Id = module.Id;
                information.Number = slot;
                information.ParentId = module.ParentId;
                devices[devices.IndexOf(module)] = information;
                memory.Send(Stores.Csv, RecordSerializer.ToBytes(devices));
            }
            var config = sent.Where(r => !(r is ModuleInformation)).ToList();
            if (config.Count == 0)
            {
                return;
            }
            var ownSlot = devices.OfType<Device>().Any(d => d.SlotNumber == slot && devices.OfType<ModuleInformation>().Any(m => m.ParentId == d.Id));
            var held = ownSlot
                ? new List<Record>()
                : RecordSerializer.FromBytes(repository.Retrieve(Stores.Diagnostics));
            held.RemoveAll(r => config.Any(c => c.Id == r.Id));
            held.AddRange(config);
            repository.Send(Stores.Diagnostics, RecordSerializer.ToBytes(held));
        }
    }
}
