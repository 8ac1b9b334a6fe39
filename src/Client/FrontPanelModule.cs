/*
 * Sets up an Autofac container for the front panel client. Load registers the data, remote
 * protocol, kiosk error, LED, resource usage and BNC services as IClientService, and registers the
 * layout view models, the application and the window that use them. Module properties decide which
 * registrations are made. Load and the Embedded setter also write process-wide statics:
 * Device.FrontPanel, Device.PCFrontPanel, Device.PanelPC and the RepositoryService paths.
 * FrontPanelApplication receives every As<ViewModel> registration as one collection.
 */
using Autofac;
using Autofac.Core;
using Normevex.Client.Client;
using Normevex.Client.ViewModels;
using Normevex.Client.Windows;
using Normevex.Core;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Updates;
using Setpoint.Core.Client;
using Normevex.Client.Modules;
using Normevex.Core.Cache;
using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Repository;
using Normevex.Core.Service;
using Normevex.Core.Service.Adapter;
using Normevex.Core.Service.Adapter.File;
using Normevex.Core.TimeZone;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Normevex.Core.Wcf;
using Normevex.Core.Service.Adapter.Network;

namespace Normevex.Client
{
    /// <summary>
    /// Settings here are read at two different times. The if-tests in Load are evaluated once, when
    /// Load runs, and they decide which registrations exist. Values used inside registration
    /// lambdas, such as EnableSnapshotCollection, Simulator, SimulatorSpeed and RemoteAddress, are
    /// read from this module instance when each component is resolved.
    /// </summary>
    public class FrontPanelModule : Autofac.Module
    {
        /// <summary>
        /// These ids are given to the view models' NameId. The alarm and system ids also name the
        /// EventViewModel registrations that RegisterEventScreens resolves back by name.
        /// </summary>
        public const string VmAlarmEventId = "AlarmEvents";
        public const string VmAlarmEventLayoutViewModelId = "AlarmEventsLayoutViewModel";
        public const string VmSystemEventId = "SystemEvents";
        public const string VmSystemEventLayoutViewModelId = "SystemEventsLayoutViewModel";
        public const string VmMachineGlanceId = "MachineAtGlance";
        public const string VmMachineGlanceLayoutViewModelId = "MachineAtGlanceLayoutViewModel";
        public const string VmRackGlanceId = "RackAtGlance";
        public const string VmRackGlanceLayoutViewModelId = "RackAtGlanceLayoutViewModel";
        public const string VmTabuloidGlanceId = "TabuloidsAtGlance";
        public const string VmDebugViewModel = "Debug";
        public const string VmBNCViewModelId = "BNCView";
        public const string VmSimSelectViewModelId = "VmSimSelectViewModelId";
        public const string VmDetailsViewId = "DetailsView";
        public const string VmInfoScreenLayoutViewModelId = "InfoScreenFrontPanel";
        public const string VmFrontPanelDirectRemoteConnectorViewModelId = "FPDirectRemoteConnector";
        /// <summary>
        /// Page size given to both event view models in RegisterEventScreens.
        /// </summary>
        public const int PageSize = 50;
        protected bool isRunOnceApplication;
        public int PollingRate { get; set; }
        public bool EnableSnapshotCollection { get; set; }
        public int DynamicDataCacheSize { get; set; }
        public int StaticDataCacheSize { get; set; }
        public string Simulator { get; set; }

        /// <summary>
        /// DefaultValue only records 1 as metadata for designers and serializers. The starting
        /// value of 1 actually comes from the initializer of simulatorSpeed.
        /// </summary>
        [DefaultValue(1)]
        public int SimulatorSpeed
        {
            get { return simulatorSpeed; }
            set { simulatorSpeed = value; }
        }

        public string RemoteAddress { get; set; }

        public string RemotePassword { get; set; }

        /// <summary>
        /// Nothing is stored on the module: this reads and writes the static Device.FrontPanel, so
        /// setting it changes that flag for every reader in the process.
        /// </summary>
        public bool Embedded { get { return Device.FrontPanel; } set { Device.FrontPanel = value; } }

        /// <summary>
        /// When false, Load skips NetworkSettingsService even on an embedded panel.
        /// </summary>
        private bool loadNetworkSettingsService = true;
        private int simulatorSpeed = 1;

        /// <summary>
        /// Setting Embedded to false resets the shared Device.FrontPanel flag, so Embedded must be
        /// set after construction for the embedded services to be registered.
        /// </summary>
        public FrontPanelModule(bool isDebug, bool loadNetworkSettingsService = true)
        {
            Embedded = false;
            IsDebug = isDebug;
            PollingRate = 3000;
            DynamicDataCacheSize = 100;
            StaticDataCacheSize = 400;
            EnableSnapshotCollection = false;
            this.loadNetworkSettingsService = loadNetworkSettingsService;
        }

        public bool IsDebug { get; set; }

        /// <summary>
        /// This is protected so a derived module can turn it off before Load. When false, the
        /// embedded branch registers neither ComputerOnModuleService nor ModuleInfoService.
        /// </summary>
        protected bool loadModuleInfoService = true;

        protected override void Load(ContainerBuilder builder)
        {
            var version = GetType().Assembly.GetName().Version.ToString();

            base.Load(builder);

            // Used as a public source of ViewModelService data 
            builder.Register(c => new DataService(c.Resolve<IDeviceSelector>(),
                                                  c.ResolveNamed<IPoller>("Schnell"),
                                                  c.ResolveKeyed<IStore>(Stores.Dynamic),
                                                  Embedded || EnableSnapshotCollection,
                                                  Embedded || EnableSnapshotCollection)).As<IClientService>().As<IDataService>().Named<IDataService>("DataService")
                   .SingleInstance();

            // The local Windows accounts through which remote clients log on.
            builder.Register(c => new UserAccount()).As<IUserAccount>().SingleInstance();

            // Because of the cast, whatever is registered as IDeviceServiceEvents must also
            // implement IProgressEvents, or resolving this creator throws InvalidCastException. It
            // shares the single IUserAccount registered just above.
            builder.Register(c => new RemoteProtocolServiceCreator(c.Resolve<IDataService>(), (IProgressEvents)c.Resolve<IDeviceServiceEvents>(),
                                                                  c.ResolveKeyed<IStore>(Stores.Attachments), c.ResolveKeyed<IStore>(Stores.Dynamic),
                                                                  c.Resolve<IUserAccount>(), c.Resolve<SecurityManager>())).As<IRemoteProtocolServiceCreator>().SingleInstance();

            // This adds one more IClientService rather than replacing DataService. A collection
            // resolve returns all of them, while a plain Resolve<IClientService> returns the last
            // one registered.
            builder.Register(c => new KioskErrorService()).As<IClientService>()
                   .SingleInstance();

            // This test runs once when Load runs, so the embedded services are added only if
            // Embedded is already true at that point.
            if (Embedded)
            {
                // Repository and preference data are pointed at the executable's folder. These are
                // static settings, so they apply to every later repository use in the process.
                RepositoryService.CommonApplicationDataPath = AppDomain.CurrentDomain.BaseDirectory;
                RepositoryService.PreferencesDataPath = AppDomain.CurrentDomain.BaseDirectory;
                
                builder.Register(c => new EloTouchCalibratorViewModel(c.Resolve<RemovableDriveDetector>(),
                                                                      c.ResolveNamed<IPoller>("Fast"))).As<IClientService>().SingleInstance();

                if (loadNetworkSettingsService)
                {
                    // Embedded is read again when the service is resolved, not when Load runs.
                    builder.Register(c => new NetworkSettingsService(c.ResolveKeyed<IStore>(Stores.Dynamic), c.ResolveNamed<IPoller>("Slow"), Embedded))
                        .As<IClientService>()
                        .SingleInstance();
                }

                // This depends on the LEDLightsStateService singleton registered further down.
                // Autofac resolves dependencies after the whole container is built, so
                // registration order does not matter here.
                builder.Register(c => new FrontPanelClientUpdateService(c.Resolve<RemovableDriveDetector>(), c.Resolve<LEDLightsStateService>())).As<IClientService>().SingleInstance();

                builder.Register(c => new LibUSBDiscovery()).As<IDiscoveryClient>().SingleInstance();

                // Keeps the remote users and groups in step with the passwords: SecurityManager
                // raises the password events.
                builder.Register(c => new FrontPanelNetworkSecurityService(c.Resolve<SecurityManager>(), c.Resolve<ISecurityPasswordEvents>(),
                                                                           c.Resolve<IUserAccount>(), c.ResolveKeyed<IStore>(Stores.Dynamic))).As<IClientService>().SingleInstance();

                if (loadModuleInfoService)
                {
                    // Registered only as its own type, for ModuleInfoService to consume.
                    builder.Register(c => new ComputerOnModuleService()).SingleInstance();
                    builder.Register(c => new ModuleInfoService(c.ResolveKeyed<IStore>(Stores.Attachments), c.Resolve<ComputerOnModuleService>(), c.ResolveNamed<IPoller>("Fast"))).As<IClientService>().SingleInstance();
                }
            }

            //Note: is necessary to register the LEDLightsStateService like this, so it can be resolved from the broker. 
            builder.Register(c => new LEDLightsStateService()).As<LEDLightsStateService>().As<IClientService>().SingleInstance();

            //Always register this, so we can run as if running on panelpc. 
            Device.PCFrontPanel = true;
            
            // Device.PCFrontPanel is set to true just above, so this branch runs whatever
            // ImageUtilities reports.
            if (ImageUtilities.IsFrontPanel() || Device.PCFrontPanel)
            {
                // The aggregator is registered as itself, only for the service below.
                builder.Register(c => new ResourceUsageAggregator(c.Resolve<RemovableDriveDetector>(), c.ResolveKeyed<IStore>(Stores.Dynamic))).SingleInstance();
                // The service gets its own Poller, built inside the lambda, instead of a named
                // poller. Being SingleInstance, that poller is created once, and one instance
                // serves both as an IClientService and as the IOverrangeDetector named
                // HDOverrangeDetector.
                builder.Register(c => new ResourceUsageService(c.Resolve<ResourceUsageAggregator>(), new Poller(1000, "Resource Usage Poller"))).As<IClientService>().Named<IOverrangeDetector>("HDOverrangeDetector").SingleInstance();
            }

            // Consumers must resolve this by the name Removable, because Load makes no unnamed
            // IDriveFolder registration.
            builder.Register(c => new RemovableDrive(c.Resolve<RemovableDriveDetector>(), "SD")).Named<IDriveFolder>("Removable").SingleInstance();

            // The debug layout joins the ViewModel collection only when IsDebug is set. The
            // application registration below appends the debug resource dictionary under the same
            // flag.
            if (IsDebug)
            {
                builder.Register(c => new LayoutViewModel(false) { NameId = VmDebugViewModel, Layouts = new List<ViewModel> { new DebugViewModel { NameId = VmDebugViewModel } } }).As<ViewModel>();
            }

            // Main application
            builder.Register(c => new FrontPanelApplication
                                                (ConfigModule.DisplayResources
                                                        .AppendIf(IsDebug, "/Setpoint.Core;component/Client/DebugResources.xaml").ToArray(),
                                                        c.Resolve<IEnumerable<ViewModel>>(),
                                                        c.Resolve<BNCViewModel>(),
                                                        c.ResolveOptional<SimulatorPickerViewModel>(),
                                                        c.ResolveOptional<FrontPanelRemoteDirectConnectionViewModel>(),
                                                        c.Resolve<DetailsScreenViewModel>(),
                                                        c.ResolveKeyed<IStore>(Stores.Application), 
                                                        c.Resolve<IDeviceSelector>(), 
                                                        c.Resolve<IDataService>())
            {
                Notifier = c.Resolve<Notifier>()
            }).As<Application>();

            // The application resolves IEnumerable<ViewModel>, which gathers this and every other
            // As<ViewModel> registration in Load, including later ones. None of these layouts is
            // SingleInstance, so each resolve of that collection builds fresh layouts.
            builder.Register(c => new LayoutViewModel(false) { NameId = VmInfoScreenLayoutViewModelId, Layouts = new List<ViewModel> { new InfoScreenViewModel(c.ResolveKeyed<IStore>(Stores.Attachments),
                                                                                                                                                              c.ResolveKeyed<IStore>(Stores.Dynamic), VmInfoScreenLayoutViewModelId) } }).As<ViewModel>();

            // Placing the event screens here fixes their position in the ViewModel collection:
            // after the info screen and before the glance screens.
            RegisterEventScreens(builder);

            // Builds one AtGlanceViewModel over the Trains collection of the active display
            // config.
            builder.Register(c => new LayoutViewModel(false) { NameId = VmMachineGlanceLayoutViewModelId, Layouts = new List<ViewModel> {
                            new AtGlanceViewModel(c.Resolve<IActiveDisplayConfig>().Trains, c.Resolve<IActiveDisplayConfig>(), c.Resolve<IDeviceSelector>(), c.Resolve<IDataService>()) {NameId = VmMachineGlanceId}} }).As<ViewModel>();

            // Both entries are built from the Racks collection with the same dependencies; only
            // their NameId differs.
            builder.Register(c => new LayoutViewModel(false)
            {
                NameId = VmRackGlanceLayoutViewModelId, Layouts =
                    new List<ViewModel>
                    {
                        new AtGlanceViewModel(c.Resolve<IActiveDisplayConfig>().Racks, c.Resolve<IActiveDisplayConfig>(), c.Resolve<IDeviceSelector>(), c.Resolve<IDataService>())
                        {NameId = VmRackGlanceId},

                        new AtGlanceViewModel(c.Resolve<IActiveDisplayConfig>().Racks, c.Resolve<IActiveDisplayConfig>(), c.Resolve<IDeviceSelector>(), c.Resolve<IDataService>()) {NameId = VmTabuloidGlanceId}
                    }
            }).As<ViewModel>();

            // One state machine is exposed both as IClientService and as its own type, so
            // BNCViewModel shares the instance the services list holds. The active-device delegate
            // reads the static DeviceSelector.Selector on each call, not the IDeviceSelector from
            // the container.
            builder.Register(c => new BNCStateMachine(c.ResolveNamed<IPoller>("Fast"), c.Resolve<IActiveDisplayConfig>(), c.Resolve<IDataService>(), () => DeviceSelector.Selector.ActiveDevice)).As<IClientService>().As<BNCStateMachine>().SingleInstance();
            // There is no SingleInstance, so each resolve creates a new view model around the
            // shared state machine.
            builder.Register(c => new BNCViewModel(c.Resolve<IDeviceSelector>(), c.Resolve<BNCStateMachine>(), c.Resolve<IActiveDisplayConfig>()) { NameId = VmBNCViewModelId });

            // Both values must be non-empty. Otherwise this view model is not registered, and the
            // application's ResolveOptional gets null for it.
            if (RemoteAddress.IsNotNullOrEmpty() && RemotePassword.IsNotNullOrEmpty())
            {
                // Sets the static Device.PanelPC flag during Load, before any component is
                // resolved.
                Device.PanelPC = true;
                builder.Register(c => new FrontPanelRemoteDirectConnectionViewModel(c.Resolve<RemoteRackConnectorViewModel>(), RemoteAddress, RemotePassword) { NameId = VmFrontPanelDirectRemoteConnectorViewModelId });
            }

            // Always registered, so the application's optional resolve of it finds this
            // registration.
            builder.Register(c => new SimulatorPickerViewModel(c.Resolve<RemovableDriveDetector>(), c.ResolveKeyed<IStore>(Stores.Dynamic), c.ResolveKeyed<IStore>(Stores.Attachments), c.Resolve<ChannelWrapper<IDeviceService>>(), Simulator, SimulatorSpeed) { NameId = VmSimSelectViewModelId });

            // Relay details wrap a RelayViewModel keyed AllRelays, which is marked Active as soon
            // as it is created.
            builder.Register(c => new DetailsScreenViewModel(c.Resolve<ITimeZoneService>())
            {
                NameId = VmDetailsViewId,

                RelayDetailsViewModel = new RelayDetailsViewModel { RelayViewModel = new RelayViewModel("AllRelays", c.ResolveKeyed<IStore>(Stores.Dynamic), c.ResolveKeyed<IStore>(Stores.Application), null, false) { Active = true } }
            });

            // Registered by type, so Autofac picks the constructor from registered services. The
            // window can be resolved as the named FrontPanel window or as any Window.
            builder.RegisterType<FrontPanelWindow>().Named<Window>("FrontPanel").As<Window>();
        }

        /// <summary>
        /// This is static and public so other modules can add the same alarm and system screens.
        /// Each pair registers a singleton EventViewModel under its id, then a layout that resolves
        /// that id.
        /// </summary>
        public static void RegisterEventScreens(ContainerBuilder builder)
        {
            // Keeps only events whose EventType is Resource.Alarm. Updates and deletes are
            // enabled, and each page holds PageSize (50) entries.
            builder.Register(c => new EventViewModel("EventCollectionService.UnacknowledgedAlarmEvents",
                                                     c.Resolve<IFactory<ICacheService>>(),
                                                     c.Resolve<ICacheServiceEvents>(),
                                                     c.ResolveKeyed<IStore>(Stores.Event),
                                                     VmAlarmEventId, r => r.EventType == Resource.Alarm)
            {
                PageSize = PageSize,
                EnableUpdates = true,
                EnableDeletes = true
            }).Named<EventViewModel>(VmAlarmEventId)
              .As<EventViewModel>()
              .SingleInstance();

            // The EventViewModel is SingleInstance, so the Layouts entry and Selected are the same
            // object and the selection is always one of the layout's views. Every new layout
            // shares that one event view model.
            builder.Register(c => new LayoutViewModel(false)
            {
                NameId = VmAlarmEventId, Layouts = 
                    new List<ViewModel> { c.ResolveNamed<EventViewModel>(VmAlarmEventId) },
                Selected = c.ResolveNamed<EventViewModel>(VmAlarmEventId)
            })
                   .As<ViewModel>();

            // Same as the alarm registration, but keeps only Resource.System events and is
            // registered under VmSystemEventId.
            builder.Register(c => new EventViewModel("EventCollectionService.UnacknowledgedSystemEvents",
                                                     c.Resolve<IFactory<ICacheService>>(),
                                                     c.Resolve<ICacheServiceEvents>(),
                                                     c.ResolveKeyed<IStore>(Stores.Event),
                                                     VmSystemEventId, r => r.EventType == Resource.System)
            {
                PageSize = PageSize,
                EnableUpdates = true,
                EnableDeletes = true
            }).Named<EventViewModel>(VmSystemEventId)
              .As<EventViewModel>()
              .SingleInstance();

            // Mirrors the alarm layout, listing and selecting the shared system EventViewModel.
            builder.Register(c => new LayoutViewModel(false)
            {
                NameId = VmSystemEventId, Layouts = 
                    new List<ViewModel> { c.ResolveNamed<EventViewModel>(VmSystemEventId) },
                Selected = c.ResolveNamed<EventViewModel>(VmSystemEventId)
            })
                   .As<ViewModel>();
        }
    }
}
