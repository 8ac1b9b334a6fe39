/*
 * Autofac module that assembles the maintenance client. Each screen is wrapped in a
 * LayoutViewModel and registered as ViewModel, so the application receives them all through
 * IEnumerable<ViewModel>. The module also registers the data service, the license and waveform
 * services, the application and the maintenance window. Debug screens are added only when IsDebug
 * is set. The constructor's flags and the waveform rate must be settled before the container is
 * built, because IsDebug is read when Load runs and again inside registrations as they resolve.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Normevex.Client.Client;
using Normevex.Client.Windows;
using Normevex.Core.Client;
using Normevex.Core.Interfaces;
using Normevex.Core.CommunicationDevice;
using System.Windows;
using Normevex.Core.Data;
using Normevex.Client.ViewModels;
using Normevex.Client.Modules;
using Normevex.Core.Extensions;
using Normevex.Core.TimeZone;
using Normevex.Client.ViewModels.MachineGui.NormevexX21;

namespace Normevex.Client
{
    public class MaintenanceModule : Module
    {
        /// <summary>
        /// Identifiers used as NameId of the layouts and view models below; DataViewModel also
        /// receives VmDebugData directly.
        /// </summary>
        public const string VmDebugData = "Data";
        public const string VmDebugList = "DebugList";
        public const string VmDebugViewModel = "Debug";
        public const string VmFirmwareUpgradeLayoutViewModel = "FirmwareUpgrade";
        public const string VmInfoScreenLayoutViewModel = "InfoScreen";

        /// <summary>
        /// IsDebug gates the debug screens and resources; downgrade protection goes to the
        /// FirmwareUpdater built for the upgrade screen.
        /// </summary>
        public MaintenanceModule(bool isDebug, bool prohibitFirmwareDowngrades)
        {
            IsDebug = isDebug;
            ProhibitFirmwareDowngrades = prohibitFirmwareDowngrades;
            WaveformPollingRate = 60000; // once a minute
        }
        public int WaveformPollingRate { get; set; }
        public bool IsDebug { get; set; }
        public bool ProhibitFirmwareDowngrades { get; set; }
        /// <summary>
        /// Everything past the debug branch registers unconditionally. Among it, the rack layout
        /// holds two at-glance views over the same Racks, told apart only by NameId. The details
        /// screen is registered as its own type because the application resolves it directly, not
        /// through the ViewModel list.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            // debug screens
            if (IsDebug)
            {
                // Each debug screen is a layout holding one view model, and they are registered
                // only inside this branch. The three differ in what they resolve: nothing, the
                // security store with the middle poller, and the data service with the system
                // configuration store.
                builder.Register(c => new LayoutViewModel(false)
                {
                    NameId = VmDebugViewModel,
                    Layouts = new List<ViewModel> { 
                        new DebugViewModel { NameId = VmDebugViewModel}
                    }
                }).As<ViewModel>();

                builder.Register(c => new LayoutViewModel(false)
                {
                    NameId = VmDebugList,
                    Layouts = new List<ViewModel> { 
                        new DebugList(c.ResolveKeyed<IStore>(Normevex.Core.Interfaces.Stores.Security),
                                      c.ResolveNamed<IPoller>(Pollers.Middle))
                    }
                }).As<ViewModel>();

                // DataViewModel resolves IDataService, which this module registers as the single
                // fast-polling DataService, the same object the application and at-glance screens
                // use.
                builder.Register(c => new LayoutViewModel(false)
                {
                    NameId = VmDebugData,
                    Layouts = new List<ViewModel> {
                        new DataViewModel(MaintenanceModule.VmDebugData, c.Resolve<IDataService>(), c.ResolveKeyed<IStore>(Normevex.Core.Interfaces.Stores.SystemConfiguration))
                    }
                }).As<ViewModel>();
            }

            // Surface that allows license files to be uploaded to nvm
            builder.Register(c => new ApplyLicenseService(c.ResolveKeyed<IStore>(Normevex.Core.Interfaces.Stores.LicenseStore))).As<IClientService>();

            // normal data service

            builder.Register(c => new DataService(c.Resolve<IDeviceSelector>(), c.ResolveNamed<IPoller>(Pollers.Fast),
                c.ResolveKeyed<IStore>(Normevex.Core.Interfaces.Stores.SystemConfiguration), false, false, false))
                .As<IClientService>().As<IDataService>().Named<IDataService>("DataService").SingleInstance();

            // One Overall poller, registered both by name and as a plain IPoller.
            // WaveformPollingRate is read when it is first built, so later changes do not reach
            // it. ForceWaveformCollection below shares this poller.
            builder.Register(c => new Poller(WaveformPollingRate, Pollers.Overall)).Named<IPoller>(Pollers.Overall).As<IPoller>().SingleInstance();

            // The application receives every registered ViewModel, the details screen, the
            // conditions store, the device selector and the data service. The debug resource path
            // is given to AppendIf with IsDebug, and ShowDebug repeats that flag; both are read
            // when the application is resolved.
            builder.Register(
                c =>
                    new FrontPanelApplication(ConfigModule.DisplayResources.AppendIf(IsDebug,
                        "/Setpoint.Core;component/Client/DebugResources.xaml").ToArray(),
                        c.Resolve<IEnumerable<ViewModel>>(), null, null, null,
                        c.Resolve<DetailsScreenViewModel>(),
                        c.ResolveKeyed<IStore>(Stores.Conditions),
                        c.Resolve<IDeviceSelector>(),
                        c.Resolve<IDataService>())
                {
                    Notifier = c.Resolve<Normevex.Core.Client.Notifier>(),
                    ShowDebug = IsDebug
                }).As<Application>();

            // information screen
            builder.Register(c => new LayoutViewModel(false)
            {
                NameId = VmInfoScreenLayoutViewModel,
                Layouts = new List<ViewModel> {
                    // information screens
                    new InfoScreenViewModel(c.ResolveKeyed<IStore>(Normevex.Core.Interfaces.Stores.LicenseStore),
                                            c.ResolveKeyed<IStore>(Normevex.Core.Interfaces.Stores.SystemConfiguration), VmInfoScreenLayoutViewModel)
                }
            }).As<ViewModel>();

            // firmware upgrade
            builder.Register(
                c => new LayoutViewModel(false)
                {
                    NameId = VmFirmwareUpgradeLayoutViewModel,
                    Layouts = new List<ViewModel>
                    { 
                        new FirmwareUpgradeViewModel(c.ResolveKeyed<IStore>(Normevex.Core.Interfaces.Stores.LicenseStore), 
                            c.Resolve<IDeviceSelector>(),
                            new FirmwareUpdater(c.Resolve<IDeviceSelector>(), new AvailableRevision(), ProhibitFirmwareDowngrades),
                            c.Resolve<ITimeZoneService>()) 
                    }
                }).As<ViewModel>();

            // register the event screens shared with the front panel module
            FrontPanelModule.RegisterEventScreens(builder);

            // register machine At Glance
            builder.Register(c => new LayoutViewModel(false)
            {
                NameId = "MachineAtGlanceLayoutViewModel",
                Layouts = new List<ViewModel> { 
                    new AtGlanceViewModel(c.Resolve<IActiveDisplayConfig>().Trains, c.Resolve<IActiveDisplayConfig>(),
                        c.Resolve<IDeviceSelector>(), c.Resolve<IDataService>()){NameId = "MachineAtGlance"} }
            }).As<ViewModel>();

            // register rack At Glance
            builder.Register(c => new LayoutViewModel(false)
            {
                NameId = "RackAtGlanceLayoutViewModel",
                Layouts = new List<ViewModel> { 
                    new AtGlanceViewModel(c.Resolve<IActiveDisplayConfig>().Racks, c.Resolve<IActiveDisplayConfig>(),
                        c.Resolve<IDeviceSelector>(), c.Resolve<IDataService>()){NameId = "RackAtGlance"},
                    new AtGlanceViewModel(c.Resolve<IActiveDisplayConfig>().Racks, c.Resolve<IActiveDisplayConfig>(),
                        c.Resolve<IDeviceSelector>(), c.Resolve<IDataService>()){NameId = "TabuloidsAtGlance"}
                }
            }).As<ViewModel>();

            // screen used to display details of an object (module, train, or rack)
            builder.Register(
                c =>  new DetailsScreenViewModel(c.Resolve<ITimeZoneService>())
                {
                    NameId = "DetailsView",
                    RelayDetailsViewModel = new RelayDetailsViewModel
                    {
                        RelayViewModel = new RelayViewModel("AllRelays", c.ResolveKeyed<IStore>(Stores.SystemConfiguration),
                            c.ResolveKeyed<IStore>(Stores.Conditions), null, false){ Active = true} 
                    }
                });

            // Single instance built on the shared Overall poller, whose period is
            // WaveformPollingRate.
            builder.Register(c => new ForceWaveformCollection(c.ResolveNamed<IPoller>(Pollers.Overall)))
                .As<IClientService>().SingleInstance();

            // Registered by type, so Autofac builds a new maintenance window, resolving its
            // constructor dependencies, on each resolve of Window.
            builder.RegisterType<MaintenanceWindow>().As<Window>();
        }
    }
}
