// Stand-in for the server program that commands the racks: not the real server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Normevex.Core;
using Normevex.Core.Domain;
using Normevex.Core.Model;

namespace Normevex.StandIn
{
    /// <summary>
    /// The simulator's databases, which the server keeps in the machine's common application data
    /// folder, where the Simulator window's image update copies them from. Whenever the client
    /// sends the simulator's store, its records are written to the four files as the protobuf
    /// bytes that the repository keeps of a store: the simulator measurements, the information of
    /// all the rack's modules, that of its slots (numbered from 1, as the virtual rack shows them),
    /// and the rest, the configuration that the simulated rack runs.
    /// </summary>
    public static class SimulatorFiles
    {
        public const string FullRackModuleInfo = "SimulatorFullRackModuleInfo1.db";
        public const string Measurements = "SimulatorMeasurements1.db";
        public const string RackConfiguration = "SimulatorRackConfiguration1.db";
        public const string RackModuleInfo = "SimulatorRackModuleInfo1.db";

        /// <summary>
        /// Writes the records of the simulator's store, as the repository received them, to the
        /// four files; a folder that cannot be written to is logged and leaves the store as sent.
        /// </summary>
        public static void Write(byte[] store)
        {
            var records = RecordSerializer.FromBytes(store);
            var informations = records.OfType<ModuleInformation>().ToList();
            var folder = Normevex.Core.Repository.RepositoryService.CommonApplicationDataPath;
            try
            {
                Directory.CreateDirectory(folder);
                WriteFile(folder, Measurements, records.OfType<SimulatorMeasurement>());
                WriteFile(folder, FullRackModuleInfo, informations);
                WriteFile(folder, RackModuleInfo, informations.Where(i => i.Number > 0));
                WriteFile(folder, RackConfiguration, records.Where(r => !(r is SimulatorMeasurement) && !(r is ModuleInformation)));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Log.AtError("Simulator files not written to " + folder + ": " + ex.Message);
            }
        }

        private static void WriteFile(string folder, string name, IEnumerable<Record> records)
        {
            File.WriteAllBytes(Path.Combine(folder, name), RecordSerializer.ToBytes(records));
        }
    }
}
