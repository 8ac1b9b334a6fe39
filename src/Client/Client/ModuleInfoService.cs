/*
 * Logs the panel's display type on each poll tick, but only when the reading differs from the last
 * one kept in displayType. That field is touched only by Check, so nothing else needs to be set up
 * before Start hands Check to the injected poller.
 */
using Normevex.Core;
using Normevex.Core.Interfaces;

namespace Normevex.Client.Client
{
    /// <summary>
    /// Follows the panel's computer-on-module: logs its display type when first known and on
    /// each change.
    /// </summary>
    public class ModuleInfoService : IClientService
    {
        private readonly ComputerOnModuleService computerOnModule;
        private readonly IPoller poller;
        private ComputerOnModuleService.DisplayTypes? displayType;

        public ModuleInfoService(IStore attachments, ComputerOnModuleService computerOnModule, IPoller poller)
        {
            this.computerOnModule = computerOnModule;
            this.poller = poller;
        }

        public void Start()
        {
            poller.Loop(Check);
        }

        private void Check()
        {
            var now = computerOnModule.DisplayType;
            // displayType starts null, so the first reading with a value is always logged, and
            // equal readings after it log nothing.
            if (displayType != now)
            {
                displayType = now;
                Log.AtInfo("Panel display: " + now);
            }
        }
    }
}
