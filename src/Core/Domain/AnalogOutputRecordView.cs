/*
 * Turns every analog output in the store into a view that pairs it with its module, found by
 * ModuleId. An output whose module is missing is still listed, with Module left null.
 */
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An analog output as the analog outputs screen shows it: the output with the module that drives it.
    /// </summary>
    public class AnalogOutputRecordView : RecordView
    {
        private AnalogOutput analogOutput;
        private Module module;

        public AnalogOutput AnalogOutput
        {
            get { return analogOutput; }
            set { Set(ref analogOutput, value); }
        }

        public Module Module
        {
            get { return module; }
            set { Set(ref module, value); }
        }

        public override IEnumerable<RecordView> Build(IStore store)
        {
            // ToDictionary throws when two modules share an Id, which stops the whole build.
            var modules = store.All(new Module()).ToDictionary(m => m.Id);
            return store.All(new AnalogOutput()).Select(r =>
            {
                Module module;
                // When the lookup fails, module stays null.
                modules.TryGetValue(r.ModuleId, out module);
                // The view reuses the output's Id and TemplateId, so it stands for that output.
                return new AnalogOutputRecordView
                {
                    Id = r.Id,
                    TemplateId = r.TemplateId,
                    Store = store,
                    UseActiveRecord = true,
                    AnalogOutput = r,
                    Module = module
                };
            }).ToList();
        }
    }
}
