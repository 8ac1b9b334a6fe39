using System;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// A measurement screen: the measurements of the store, each with its channel, module,
    /// setpoints, waveform and vector, that the filter passes. An edit of any of them in a row is
    /// written back to the store. The measurement chosen is the one the side panes show.
    /// </summary>
    public class MeasurementViewModel : PropertyViewSelectable<MeasurementRecordView>
    {
        public MeasurementViewModel(IStore store, IValidationEngine engine, string name, Func<MeasurementRecordView, bool> where = null, bool showBusyOnLoad = false)
            : base(name, store, showBusyOnLoad, engine, where)
        {
        }
    }
}
