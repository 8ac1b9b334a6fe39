using System;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The scale types (the unit set each kind of measurement is shown in) that the user prefers,
    /// as kept in the preferences.
    /// </summary>
    public class ScaleTypePreferenceViewModel : ViewModel<ScaleType>
    {
        public ScaleTypePreferenceViewModel(string name, IStore store, bool showBusyOnLoad, IValidationEngine validationEngine, Func<ScaleType, bool> where = null)
            : base(name, store, showBusyOnLoad, validationEngine, where)
        {
        }
    }
}
