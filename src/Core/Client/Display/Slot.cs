using System;
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Domain;

namespace Normevex.Core.Client.Display
{
    /// <summary>
    /// A slot of the rack as the screens show it: its module and the module's channels (from the
    /// module's store), by Id.
    /// </summary>
    public class Slot
    {
        public Slot(Module module)
        {
            Module = module;
        }

        public Module Module { get; private set; }

        public Dictionary<Guid, Channel> Channels
        {
            get
            {
                return Module.Store == null ? new Dictionary<Guid, Channel>()
                    : Module.Store.All(new Channel()).Where(c => c.ModuleId == Module.Id).ToDictionary(c => c.Id);
            }
        }

        /// <summary>
        /// What each of the slot's diagnostics indicators (CMS, HD and SD) hands the details
        /// screen when chosen: the slot with the name of the indicator.
        /// </summary>
        public List<object[]> Indicators
        {
            get { return new[] { "CMS_INDICATOR", "HD_INDICATOR", "SD_INDICATOR" }.Select(indicator => new object[] { this, indicator }).ToList(); }
        }
    }
}
