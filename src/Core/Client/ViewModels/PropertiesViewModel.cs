using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The properties pane: it lists the records of any type in its store that its pane layout
    /// narrows it to, which is the record selected in the application, so that its properties
    /// can be read and edited beside the grids.
    /// </summary>
    public class PropertiesViewModel : ViewModel<Record>
    {
        public PropertiesViewModel(string name, IStore store, IValidationEngine validationEngine)
            : base(name, store, false, validationEngine)
        {
        }
    }
}
