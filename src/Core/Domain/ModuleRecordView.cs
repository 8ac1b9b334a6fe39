/*
 * Wraps every module in the store in a view that carries the module's own Id and TemplateId.
 */
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A module as the module screens show it.
    /// </summary>
    public class ModuleRecordView : RecordView
    {
        private Module module;

        public Module Module
        {
            get { return module; }
            set { Set(ref module, value); }
        }

        public override IEnumerable<RecordView> Build(IStore store)
        {
            // The result is materialised with ToList, so later changes to the store do not change
            // the views already returned.
            return store.All(new Module()).Select(m => new ModuleRecordView
            {
                Id = m.Id,
                TemplateId = m.TemplateId,
                Store = store,
                UseActiveRecord = true,
                Module = m
            }).ToList();
        }
    }
}
