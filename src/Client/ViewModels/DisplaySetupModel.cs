/*
 * Manages display setup for TagOrder records. It turns its two asset-level view models on when it
 * loads and off when it clears, each time before the base work runs. AddHidden is overridden to do
 * nothing. AssetLevel1 and AssetLevel2 must be assigned before LoadData or ClearData runs.
 */
using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Client.ViewModels
{
    public class DisplaySetupModel : ViewModel<TagOrder>
    {
        public ViewModel AssetLevel1 { get; set; }
        public ViewModel AssetLevel2 { get; set; }

        public DisplaySetupModel(string name, IStore store) : base(name, store) { }

        protected override void LoadData()
        {
            AssetLevel1.Active = true;
            AssetLevel2.Active = true;
            base.LoadData();
        }

        protected override void ClearData()
        {
            AssetLevel1.Active = false;
            AssetLevel2.Active = false;
            base.ClearData();
        }

        public override void AddHidden() { }
    }
}
