using System;
using System.Linq;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The scale preference (the unit set values are shown in): the ScaleType record of the store.
    /// When the store has none and edits are enabled, one is added, so that there is a preference
    /// to set.
    /// </summary>
    public class ScaleTypePreferenceViewModel : ViewModel<ScaleType>
    {
        public ScaleTypePreferenceViewModel(string name, IStore store, bool showBusyOnLoad, IValidationEngine engine, Func<ScaleType, bool> where = null)
            : base(name, store, showBusyOnLoad, engine, where)
        {
        }

        protected override void OnItemsLoaded()
        {
            base.OnItemsLoaded();
            if (EnableEditsAndUpdates && store != null && !store.All(new ScaleType()).Any())
            {
                store.BeginTransaction(s => s.Add(new ScaleType { Id = Guid.NewGuid() }));
            }
        }
    }
}
