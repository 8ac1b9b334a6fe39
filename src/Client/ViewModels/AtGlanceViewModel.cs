/*
 * Backs the at-a-glance screen. Live updates from the data service go to the active display
 * configuration, which owns the display update, and so do snapshots taken on connect or on
 * configuration load. When the machine view is loading or active, it shows a NoAssets message if
 * nothing is listed once configuration has loaded.
 */
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Normevex.Core.Pagination;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Normevex.Core.Updates;

namespace Normevex.Client.ViewModels
{
    public class AtGlanceViewModel : ViewModel
    {
        private IDataService data;
        private IDeviceSelector deviceSelector;
        IActiveDisplayConfig activeDisplayConfig;

        public AtGlanceViewModel(ObservableCollection<Record> glanceItems, IActiveDisplayConfig activeDisplayConfig, IDeviceSelector selector, IDataService data)
        {
            Items = glanceItems;
            this.data = data;
            this.deviceSelector = selector;
            this.activeDisplayConfig = activeDisplayConfig;
            // Nothing here detaches this handler, so the handler checks Active itself.
            this.activeDisplayConfig.ConfigurationLoaded += ActiveDisplayConfig_ConfigurationLoaded;

            SoftReboot = new DelegateCommand<string>(s => true, s => ImageUtilities.RebootSystem());
        }

        private void ActiveDisplayConfig_ConfigurationLoaded()
        {
            // A snapshot is pushed only while the view is active; when inactive, the no-assets
            // check that follows does nothing.
            if (Active)
            {
                UpdateData(data.Snapshot());
            }

            CheckForNoAssets(false);
        }

        private void CheckForNoAssets(bool loading)
        {
            // Passing loading as true lets LoadData run the check whether or not Active is set
            // yet.
            if (Active || loading)
            {
                // The message appears only on the view whose name matches the translated
                // MachineAtGlance text, and only after configuration has loaded, so an empty list
                // before that does not trigger it.
                if (Name == "MachineAtGlance".Translate() && Items.Count == 0 && activeDisplayConfig.IsConfigurationLoaded)
                {
                    UI.BeginUpdate(() =>
                    {
                        UI.ShowMessage(4000, "NoAssets");
                    }, System.Windows.Threading.DispatcherPriority.Normal);

                }
            }
        }

        private ObservableCollection<Record> items = new ObservableCollection<Record>();

        public override ObservableCollection<Record> Items
        {
            get
            {
                return this.items;
            }
            set
            {
                Set(ref this.items, value, () => Items);
            }
        }

        public ICommand SoftReboot { get; set; }

        protected override void LoadData()
        {
            if (data != null)
            {
                data.Subscribe(UpdateData, Guid.Empty);
            }

            // A connected device also gets an immediate snapshot, so the display fills without
            // waiting for the next update.
            if (DeviceSelector.Selector.IsConnected)
            {
                UpdateData(data.Snapshot());
            }

            CheckForNoAssets(true);
        }

        protected override void ClearData()
        {
            if (data != null)
            {
                // Passing the same method group removes the delegate added in LoadData, because
                // delegates to the same method on the same instance compare equal.
                data.Unsubscribe(UpdateData);
            }
        }

        private void UpdateData(IEnumerable<Data> data)
        {
            activeDisplayConfig.UpdateData(data);
        }
    }
}
