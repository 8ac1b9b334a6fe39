using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// A debug screen that lists the records of one store, all of them or those of the type whose
    /// name is given.
    /// </summary>
    public class RecordQueryModel : ViewModel
    {
        private IStore selectedStore;
        private string typeName = string.Empty;

        public RecordQueryModel(string name, IEnumerable<IStore> stores)
        {
            NameId = name;
            Stores = stores.ToList();
            selectedStore = Stores.FirstOrDefault();
            Run = new DelegateCommand<string>(HasStore, RunQuery);
        }

        /// <summary>
        /// The stores to query.
        /// </summary>
        public List<IStore> Stores { get; private set; }

        public IStore SelectedStore
        {
            get { return selectedStore; }
            set { Set(ref selectedStore, value, () => SelectedStore); }
        }

        /// <summary>
        /// The name of the record type listed (Channel, Measurement, ...); empty for all.
        /// </summary>
        public string TypeName
        {
            get { return typeName; }
            set { Set(ref typeName, value ?? string.Empty, () => TypeName); }
        }

        /// <summary>
        /// Lists the records.
        /// </summary>
        public ICommand Run { get; private set; }

        protected override void LoadData()
        {
            if (HasStore(null))
            {
                RunQuery(null);
            }
        }

        private bool HasStore(string nothing)
        {
            return SelectedStore != null;
        }

        private void RunQuery(string nothing)
        {
            var records = SelectedStore.All(new Record())
                .Where(r => TypeName.Length == 0 || string.Equals(r.GetType().Name, TypeName, StringComparison.OrdinalIgnoreCase))
                .ToList();
            UI.Update(() => Items = new ObservableCollection<Record>(records), NameId);
        }
    }
}
