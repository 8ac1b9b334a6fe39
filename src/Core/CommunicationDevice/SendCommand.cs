using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// Prepares a configuration send to a rack: for each module of the configuration to be sent,
    /// the module with a stream of its branch (the module and everything under it), ready for
    /// Device.SetStream(Resource.Config, ...) to the module's slot.
    /// </summary>
    public class SendCommand
    {
        private readonly IStore thisDevice;
        private readonly IStore deviceConfig;
        private readonly IStore config;

        /// <summary>
        /// thisDevice holds the ModuleInformation of the modules present in the rack, deviceConfig
        /// the configuration the rack last received, config the configuration to send.
        /// </summary>
        public SendCommand(IStore thisDevice, IStore deviceConfig, IStore config)
        {
            this.thisDevice = thisDevice;
            this.deviceConfig = deviceConfig;
            this.config = config;
        }

        /// <summary>
        /// The modules to send, by slot, each with its branch as a record stream at its start.
        /// A slot number above 0 sends that slot only; 0 or less sends every slot. Where the rack
        /// reports its modules, a module for a slot the rack does not hold is left out, and so is
        /// a functional safety module unless includeFunctionalSafety is set (its configuration
        /// goes only through the safe send). With changedOnly, a module whose branch is the same
        /// as the one the rack last received is left out.
        /// </summary>
        public List<Tuple<Module, Stream>> GetStreams(int slotNumber, bool includeFunctionalSafety, bool changedOnly)
        {
            var present = thisDevice == null
                ? new Dictionary<int, ModuleInformation>()
                : thisDevice.All(new ModuleInformation()).GroupBy(i => i.Number).ToDictionary(g => g.Key, g => g.First());

            var results = new List<Tuple<Module, Stream>>();
            foreach (var module in config.All(new Module()).OrderBy(m => m.SlotNumber))
            {
                if (slotNumber > 0 && module.SlotNumber != slotNumber)
                {
                    continue;
                }

                ModuleInformation information = null;
                if (present.Count > 0 && !present.TryGetValue(module.SlotNumber, out information))
                {
                    continue;
                }

                if (!includeFunctionalSafety && information != null && ConfigurationRetrieve.IsFunctionalSafetyModule(information.TypeId))
                {
                    continue;
                }

                var branch = config.RetrieveBranch(module);
                if (changedOnly && deviceConfig != null && IsSent(module, branch))
                {
                    continue;
                }

                results.Add(Tuple.Create(module, branch.ToStream()));
            }
            return results;
        }

        /// <summary>
        /// True when the rack's last received configuration holds the same branch for the module.
        /// </summary>
        private bool IsSent(Module module, List<Record> branch)
        {
            var sentModule = deviceConfig.All(new Module()).FirstOrDefault(m => m.Id == module.Id);
            if (sentModule == null)
            {
                return false;
            }
            var sent = deviceConfig.RetrieveBranch(sentModule);
            return RecordSerializer.ToBytes(sent.OrderBy(r => r.Id)).SequenceEqual(RecordSerializer.ToBytes(branch.OrderBy(r => r.Id)));
        }
    }
}
