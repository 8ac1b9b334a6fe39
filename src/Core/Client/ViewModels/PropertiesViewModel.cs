/*
 * Shows the application's latest selection while the pane is loaded: LoadData subscribes to
 * UI.ApplicationViewChanged and ClearData unsubscribes and empties the list. For each selection,
 * Show builds a list that starts with the record and, for a record view, adds every non-null
 * Record it exposes. It validates only the plain records and swaps the list in through UI.Update.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The properties pane: while active it shows the record chosen last in the application
    /// (UI.ApplicationViewChanged), and for a record view the records the row joins.
    /// </summary>
    public class PropertiesViewModel : ViewModel
    {
        private readonly IValidationEngine engine;

        public PropertiesViewModel(string name, IStore store, IValidationEngine engine)
        {
            NameId = name;
            this.engine = engine;
        }

        protected override void LoadData()
        {
            UI.ApplicationViewChanged += Show;
        }

        protected override void ClearData()
        {
            UI.ApplicationViewChanged -= Show;
            // The empty list is assigned through UI.Update under this model's NameId, the same way
            // Show assigns its list.
            UI.Update(ClearItems, NameId);
        }

        private void ClearItems()
        {
            Items = new ObservableCollection<Record>();
        }

        private void Show(object selected)
        {
            var record = selected as Record;
            var shown = new ObservableCollection<Record>();
            if (record != null)
            {
                shown.Add(record);
                if (record is RecordView)
                {
                    // Only public, readable, writable, non-indexed properties typed as Record are
                    // taken, and null values are skipped; a measurement view with no Waveform
                    // therefore shows itself, its Measurement, its Channel and whatever else is
                    // set.
                    foreach (var part in record.GetType().GetProperties()
                        .Where(p => typeof(Record).IsAssignableFrom(p.PropertyType) && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                        .Select(p => p.GetValue(record) as Record)
                        .Where(p => p != null))
                    {
                        shown.Add(part);
                    }
                }
                if (engine != null)
                {
                    // Record views are left out of validation; only the records they wrap are
                    // validated.
                    engine.Validate(shown.Where(r => !(r is RecordView)).ToList());
                }
            }
            // The list is built in full first and assigned in one step, so bindings never see a
            // partial list.
            UI.Update(() => Items = shown, NameId);
        }
    }
}
