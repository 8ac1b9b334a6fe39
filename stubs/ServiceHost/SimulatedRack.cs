// Stand-in for the server program that commands the racks: not the real server.
using System;
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.StandIn
{
    /// <summary>
    /// The one simulated rack that exists from start: its device, modules and remote-view password
    /// in the memory repository's "Csv" store (where the client's device selector and security
    /// manager look), two machine trains and the rack's system record in the repository's
    /// "Diagnostics" store (what the at-a-glance screens show), a value for each of them in the
    /// device's own store, and a data item (DataView) for each value among the rack's records.
    /// </summary>
    public static class SimulatedRack
    {
        public const int Modules = 3;

        /// <summary>
        /// The firmware part number of the modules, which run its revision 1.2.0: an image
        /// UMM_MAIN_FIRMWARE_MAJOR.MINOR.BUILD.bin in a Firmware folder is offered for them.
        /// </summary>
        public const string FirmwarePartNumber = "UMM_MAIN_FIRMWARE";

        /// <summary>
        /// The rack's remote-view password, among the passwords set from the clients: a client of
        /// another machine that gives it is admitted, view only.
        /// </summary>
        public const string RemoteViewPassword = "view";

        public static void Seed(RepositoryService repository, RepositoryService memory)
        {
            var device = new Device { ConnectionType = ConnectionType.SimulatorPort, SlotNumber = 1 };
            var devices = new List<Record> { device };
            for (var slot = 1; slot <= Modules; slot++)
            {
                // What the firmware upgrade matches images by (part number, revision) and the
                // licence match reads (serial number, slot, type).
                devices.Add(new ModuleInformation
                {
                    Number = slot,
                    ParentId = device.Id,
                    TypeId = ConfigurationRetrieve.UMM_TYPE_ID,
                    SerialNumber = "SIM" + slot.ToString("D4"),
                    FirmwarePartNumber = FirmwarePartNumber,
                    FirmwareMajorRevision = 1,
                    FirmwareMinorRevision = 2,
                    FirmwareBuildNumber = 0
                });
            }
            // The device that the front panel shows an opened data file as, after the rack.
            devices.Add(new Device { ConnectionType = ConnectionType.FileTransfer });
            devices.Add(new PasswordRecord { PasswordTypeEnum = PasswordType.Remoting, Password = RemoteViewPassword });
            memory.Send(Stores.Csv, RecordSerializer.ToBytes(devices));

            var display = new List<Record> { new Tag(), new Tag(), new SystemRecord { SimulatorEnabled = true } };

            var values = new List<Record>();
            var value = 12.5f;
            foreach (var record in display)
            {
                values.Add(new Data { Id = record.Id, Value = value, TimeStamp = DateTime.Now });
                value *= 2;
            }
            memory.Send(DeviceService.DataStore, RecordSerializer.ToBytes(values));

            // The rack's data items, which the maintenance data screen lists and edits: one for
            // each value, the value of the module in the slot of the same order.
            var rows = new List<Record>();
            foreach (var held in values)
            {
                rows.Add(new DataView { Id = held.Id, Slot = rows.Count % Modules + 1 });
            }
            repository.Send(Stores.Diagnostics, RecordSerializer.ToBytes(display.Concat(rows).ToList()));
        }
    }
}
