/*
 * Coordinates two child view models: LoadData activates both and listens for selection changes on
 * the asset model, and ClearData undoes both steps. When the selected asset changes, it is pushed
 * to the channel model, but only when the two children are a HydroChannelViewModel and a
 * ViewModel<HydroAsset>.
 */
using System.ComponentModel;
using Normevex.Core.Domain.CMS;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// An asset screen: the assets, and the channels of the chosen one. Making it active makes
    /// both lists active.
    /// </summary>
    public class GenericAssetViewModel : ViewModel
    {
        public GenericAssetViewModel(string name, IStore store, IValidationEngine engine)
        {
            NameId = name;
        }

        public ViewModel AssetModel { get; set; }

        public ViewModel ChannelModel { get; set; }

        protected override void LoadData()
        {
            if (AssetModel != null)
            {
                // The handler is attached in LoadData and detached in ClearData, so repeated load
                // and clear cycles never stack handlers.
                AssetModel.PropertyChanged += AssetChosen;
                AssetModel.Active = true;
            }
            if (ChannelModel != null)
            {
                ChannelModel.Active = true;
            }
        }

        protected override void ClearData()
        {
            if (AssetModel != null)
            {
                AssetModel.PropertyChanged -= AssetChosen;
                AssetModel.Active = false;
            }
            if (ChannelModel != null)
            {
                ChannelModel.Active = false;
            }
        }

        /// <summary>
        /// This reacts only to "Selected" changes; a selection that is not a HydroAsset is passed
        /// on as null.
        /// </summary>
        private void AssetChosen(object sender, PropertyChangedEventArgs e)
        {
            var channels = ChannelModel as HydroChannelViewModel;
            var assets = AssetModel as ViewModel<HydroAsset>;
            if (e.PropertyName == "Selected" && channels != null && assets != null)
            {
                channels.ShowAsset(assets.Selected as HydroAsset);
            }
        }
    }
}
