using System;
using Normevex.Core.Domain.CMS;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The add menu of the hydro screen: adds a hydro generator asset.
    /// </summary>
    public class HydroAssetAddViewModel : AddRowViewModel
    {
        public const string HydroAssetNameId = "HydroGeneratorAsset";

        public HydroAssetAddViewModel(IStore store)
            : base(store, null, HydroAssetNameId)
        {
        }

        protected override Record MakeRecord()
        {
            return new HydroAsset { Id = Guid.NewGuid(), Name = StringTable.Get(HydroAssetNameId) };
        }
    }
}
