using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.TimeZone;

namespace Normevex.Client.ViewModels
{
    /// <summary>
    /// The maintenance application's firmware upgrade screen: the modules of the connected rack
    /// with the revision each runs, the firmware offered for the selected one, and commands that
    /// upgrade the selected module or every module from the images on disk. The upgrades run one module at a time, off the UI thread; each
    /// outcome is shown on the notifier and kept in Result.
    /// </summary>
    public class FirmwareUpgradeViewModel : ViewModel<ModuleInformation>
    {
        /// <summary>
        /// The screen's name, the NameId that MaintenanceModule (VmFirmwareUpgradeLayoutViewModel)
        /// gives its layout.
        /// </summary>
        public const string Name = "FirmwareUpgrade";

        private readonly IDeviceSelector deviceSelector;
        private readonly FirmwareUpdater updater;
        private readonly object upgradeLock = new object();
        private volatile bool upgrading;
        private string result;
        private string offered = string.Empty;

        public FirmwareUpgradeViewModel(IStore store, IDeviceSelector deviceSelector, FirmwareUpdater updater, ITimeZoneService timeZoneService)
            : base(Name, store, where: IsRackModule)
        {
            this.deviceSelector = deviceSelector;
            this.updater = updater;
            Upgrade = new DelegateCommand<ModuleInformation>(CanUpgrade, StartUpgrade);
            UpgradeAll = new DelegateCommand<object>(CanUpgradeAll, StartUpgradeAll);
            PropertyChanged += SelectedChanged;
        }

        /// <summary>
        /// Upgrades the module given as parameter, or the selected one.
        /// </summary>
        public DelegateCommand<ModuleInformation> Upgrade { get; private set; }

        /// <summary>
        /// Upgrades every module of the rack that has an image on disk.
        /// </summary>
        public DelegateCommand<object> UpgradeAll { get; private set; }

        /// <summary>
        /// The outcome of the last upgrade, stamped with the time it was known.
        /// </summary>
        public string Result
        {
            get { return result; }
            private set { Set(ref result, value, () => Result); }
        }

        /// <summary>
        /// The firmware offered for the selected module: the part number and revision of the
        /// newest image on disk for it, or the notice that there is none; empty when no module is
        /// selected.
        /// </summary>
        public string Offered
        {
            get { return offered; }
            private set { Set(ref offered, value, () => Offered); }
        }

        private void SelectedChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Selected")
            {
                ShowOffered();
            }
        }

        private void ShowOffered()
        {
            var module = Selected as ModuleInformation;
            var image = module == null ? null : updater.AvailableFor(module);
            Offered = module == null ? string.Empty
                : image == null ? "NoFirmwareUpgradeAvailable".Translate()
                : module.FirmwarePartNumber + " " + image.Item1;
        }

        private static bool IsRackModule(ModuleInformation module)
        {
            // Number -1 marks the header record of a saved diagnostics file, not a module.
            return module.Number >= 0;
        }

        private bool CanUpgrade(ModuleInformation module)
        {
            return !upgrading && (module ?? Selected as ModuleInformation) != null && CanUpgradeAll(null);
        }

        private bool CanUpgradeAll(object parameter)
        {
            return !upgrading && deviceSelector.IsConnected && deviceSelector.ActiveDevice != null && !deviceSelector.ActiveDevice.IsReadOnly;
        }

        private void StartUpgrade(ModuleInformation module)
        {
            var target = module ?? Selected as ModuleInformation;
            if (target != null)
            {
                StartUpgrades(new[] { target });
            }
        }

        private void StartUpgradeAll(object parameter)
        {
            StartUpgrades(Items.OfType<ModuleInformation>().OrderBy(m => m.Number).ToArray());
        }

        private void StartUpgrades(ModuleInformation[] modules)
        {
            Task.Factory.StartNew(() => RunUpgrades(modules));
        }

        /// <summary>
        /// Upgrades the modules one after the other and reports each outcome.
        /// </summary>
        private void RunUpgrades(ModuleInformation[] modules)
        {
            lock (upgradeLock)
            {
                upgrading = true;
                UI.Update(RefreshCommands);
                try
                {
                    foreach (var module in modules)
                    {
                        Report(module, "PreparingFirmwareUpgrade".Translate());
                        Report(module, Message(module, updater.Upgrade(module)));
                    }
                }
                finally
                {
                    upgrading = false;
                    UI.Update(RefreshCommands);
                }
            }
        }

        private void RefreshCommands()
        {
            Upgrade.Changed();
            UpgradeAll.Changed();
        }

        private string Message(ModuleInformation module, FirmwareUpgradeResult outcome)
        {
            switch (outcome)
            {
                case FirmwareUpgradeResult.Upgraded:
                    return "FirmwareUpgradeSuccess".Translate();
                case FirmwareUpgradeResult.NoImage:
                    return "NoFirmwareUpgradeAvailable".Translate();
                case FirmwareUpgradeResult.NotNeeded:
                    return "FirmwareUpgradeNotNeeded".Translate();
                case FirmwareUpgradeResult.DowngradeRefused:
                    // Installed, where, offered, where, and the lowest revision allowed: the installed one.
                    var current = FirmwareUpdater.CurrentRevision(module);
                    var slot = "Slot".Translate() + " " + module.Number;
                    return string.Format("DownGradingFirmwareNotAllowed".Translate(), current, slot, updater.AvailableFor(module).Item1, slot, current);
                default:
                    return "FirmwareUpgradeFailed".Translate();
            }
        }

        private void Report(ModuleInformation module, string message)
        {
            var text = "FirmwareUpgradeForSlot".Translate() + " " + module.Number + ": " + message;
            UI.Update(() =>
            {
                Result = DateTime.Now.ToString("T") + " " + text;
                if (UI.Notifier != null)
                {
                    UI.Notifier.NotifyUI(text);
                }
            });
        }
    }
}
