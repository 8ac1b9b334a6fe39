using System;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// A module screen: the modules of the store that the filter passes.
    /// </summary>
    public class ModuleSetupModel : ViewModel<ModuleRecordView>
    {
        public ModuleSetupModel(string name, IStore store, IValidationEngine engine, Func<ModuleRecordView, bool> where)
            : base(name, store, false, engine, where)
        {
        }
    }
}
