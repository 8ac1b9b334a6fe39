/*
 * Turns every relay in the store into a view that pairs it with its module, found by ModuleId. A
 * relay whose module is missing is still listed, with Module left null.
 */
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A relay as the relays summary shows it: the relay with the module that drives it.
    /// </summary>
    public class RelayRecordView : RecordView
    {
        private Relay relay;
        private Module module;

        public Relay Relay
        {
            get { return relay; }
            set { Set(ref relay, value); }
        }

        public Module Module
        {
            get { return module; }
            set { Set(ref module, value); }
        }

        public override IEnumerable<RecordView> Build(IStore store)
        {
            // ToDictionary throws when two modules share an Id.
            var modules = store.All(new Module()).ToDictionary(m => m.Id);
            return store.All(new Relay()).Select(r =>
            {
                Module module;
                // When the lookup fails, module stays null.
                modules.TryGetValue(r.ModuleId, out module);
                // The view reuses the relay's Id and TemplateId, so it stands for that relay.
                return new RelayRecordView
                {
                    Id = r.Id,
                    TemplateId = r.TemplateId,
                    Store = store,
                    UseActiveRecord = true,
                    Relay = r,
                    Module = module
                };
            }).ToList();
        }
    }
}
