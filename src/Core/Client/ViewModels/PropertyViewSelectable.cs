using System;
using System.ComponentModel;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// A list of records to choose from whose chosen record the side panes (properties,
    /// associations) show: selecting one raises UI.ApplicationViewChanged with it.
    /// </summary>
    public class PropertyViewSelectable<T> : ViewModel<T> where T : Record
    {
        public PropertyViewSelectable(string name, IStore store, bool showBusyOnLoad, IValidationEngine engine, Func<T, bool> where)
            : base(name, store, showBusyOnLoad, engine, where)
        {
            PropertyChanged += SelectionChanged;
        }

        private void SelectionChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Selected" && Selected != null)
            {
                UI.OnApplicationViewChanged(Selected);
            }
        }
    }
}
