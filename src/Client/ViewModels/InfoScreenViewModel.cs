using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;

namespace Normevex.Client.ViewModels
{
    /// <summary>
    /// The information screen: this client's version and the information of the rack's modules.
    /// </summary>
    public class InfoScreenViewModel : ViewModel<ModuleInformation>
    {
        public InfoScreenViewModel(IStore modulesStore, IStore store, string nameId)
            : base(nameId, modulesStore)
        {
            NameId = nameId;
        }

        /// <summary>
        /// The client's version.
        /// </summary>
        public string Version
        {
            get { return typeof(InfoScreenViewModel).Assembly.GetName().Version.ToString(); }
        }
    }
}
