/*
 * Drives a compressor screen whose three child lists are switched on and off together with it.
 * While active it listens to the throw list, and each change of its Selected property hands the
 * chosen throw to the cylinder list, which then reloads only that throw's cylinders. LoadData and
 * ClearData pair the subscription with its removal.
 */
using System.ComponentModel;
using System.Linq;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// A reciprocating compressor screen: its throws, the cylinders of the chosen throw and the
    /// channels it measures with, beside a picture of the measurement (ImageName). Making it
    /// active makes the three lists active.
    /// </summary>
    public class RecipViewModel : ViewModel
    {
        public RecipViewModel(string name, IStore store, IValidationEngine engine)
        {
            NameId = name;
        }

        public ViewModel ThrowModel { get; set; }

        public ViewModel CylinderModel { get; set; }

        public ViewModel ChannelModel { get; set; }

        /// <summary>
        /// The picture of what the screen measures.
        /// </summary>
        public string ImageName { get; set; }

        protected override void LoadData()
        {
            if (ThrowModel != null)
            {
                // ClearData removes this handler again; without that, each activation would add
                // one more handler, and one throw choice would reload the cylinders that many
                // times.
                ThrowModel.PropertyChanged += ThrowChosen;
                ThrowModel.Active = true;
            }
            if (CylinderModel != null)
            {
                CylinderModel.Active = true;
            }
            if (ChannelModel != null)
            {
                ChannelModel.Active = true;
            }
        }

        protected override void ClearData()
        {
            if (ThrowModel != null)
            {
                ThrowModel.PropertyChanged -= ThrowChosen;
                ThrowModel.Active = false;
            }
            if (CylinderModel != null)
            {
                CylinderModel.Active = false;
            }
            if (ChannelModel != null)
            {
                ChannelModel.Active = false;
            }
        }

        private void ThrowChosen(object sender, PropertyChangedEventArgs e)
        {
            // Only a RecipCylinderViewModel can be told which throw to show; any other cylinder
            // model is left alone.
            var cylinders = CylinderModel as RecipCylinderViewModel;
            if (e.PropertyName == "Selected" && cylinders != null)
            {
                // A selection that is not a RecipThrow, or no selection, arrives as null and
                // empties the cylinder list.
                cylinders.ShowThrow(SelectedOf(ThrowModel) as RecipThrow);
            }
        }

        private static Record SelectedOf(ViewModel model)
        {
            // ThrowModel is typed only as ViewModel, so Selected is looked up by reflection as a
            // property of type Record; a null model or no such property gives null.
            var property = model == null ? null : model.GetType().GetProperty("Selected", typeof(Record));
            return property == null ? null : property.GetValue(model) as Record;
        }
    }
}
