using System;
using Normevex.Core.Domain.CMS;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The hydro channels of the asset chosen on the hydro screen that the filter passes (none
    /// until an asset is chosen).
    /// </summary>
    public class HydroChannelViewModel : ViewModel<HydroChannel>
    {
        private readonly ShownAsset shown;

        public HydroChannelViewModel(string name, IStore store, bool showBusyOnLoad, IValidationEngine engine, Func<HydroChannel, bool> where)
            : this(name, store, showBusyOnLoad, engine, new ShownAsset { Where = where })
        {
        }

        private HydroChannelViewModel(string name, IStore store, bool showBusyOnLoad, IValidationEngine engine, ShownAsset shown)
            : base(name, store, showBusyOnLoad, engine, shown.Passes)
        {
            this.shown = shown;
        }

        /// <summary>
        /// Shows the channels of the asset (none for null), loading them again when shown.
        /// </summary>
        public void ShowAsset(HydroAsset asset)
        {
            shown.AssetId = asset == null ? Guid.Empty : asset.Id;
            Restart();
        }

        /// <summary>
        /// The asset whose channels pass, and the screen's own filter.
        /// </summary>
        private class ShownAsset
        {
            public Guid AssetId { get; set; }

            public Func<HydroChannel, bool> Where { get; set; }

            public bool Passes(HydroChannel channel)
            {
                return AssetId != Guid.Empty && channel.HydroAssetId == AssetId && (Where == null || Where(channel));
            }
        }
    }
}
