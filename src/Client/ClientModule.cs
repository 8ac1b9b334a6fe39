using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using Autofac;
using Normevex.Client.ViewModels;
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Domain.CMS;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Events;
using Normevex.Core.Model;
using Normevex.Core.Updates;
using Normevex.Core.Wcf;
using Normevex.Core.Interfaces;
using Normevex.Core.Cache;
using Normevex.Core.Repository;
using Normevex.Core.Extensions;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Model.Templates;
using Normevex.Core.Model.Meta;
using Normevex.Core.Domain.Service;
using Normevex.Core.TimeZone;
using Setpoint.Core.Interfaces;

namespace Normevex.Client
{
    /// <summary>
    /// Autofac module whose settings are fixed by the constructor flags and by the public
    /// properties, which callers may change between construction and the first resolution.
    /// </summary>
    public class ClientModule : Autofac.Module
    {
        /// <summary>
        /// Shared, mutable record type list. The Configuration store receives this list directly.
        /// The Diagnostics, Simulator and SimulatorDefaults stores build their own lists from it,
        /// so adding a type here reaches all of them.
        /// </summary>
        public static List<Record> SupportedEditRecordTypes = new List<Record>
        {
            new Channel(),
            new Transducer(),
            new Measurement(),
            new Tag(),
            new Relationship(),
            new SetPoint(),
            new Normevex.Core.Domain.Module(),
            new TestRecordObject(),
            new Relay(),
            new OperatorBlock(),
            new InputBlock(),
            new TagOrder(),
            new GroupLine(),
            new AnalogOutput(),
            new PhaseTrigger(),
            new BandPass(),
            new Speed(),
            new ProcessVariable(),
            new PlaceHolder(),
            new NX(),
            new SystemRecord(),
            new WindowSpan(),
            new RecipThrow(),
            new Position(),
            new TrackingFilter(),
            new Waveform(),
            new ModbusRegister(),
            new Bearing(),
            new TestRun(),
            new RecipCylinder(),
            new Contact(),
            new RollingElementBearing(),
            new HydroAsset(),
            new HydroChannel(),
            new ScaleType(),
        };

        /// <summary>
        /// Test-store record types. Only the two simulator stores below combine them with the other
        /// type lists.
        /// </summary>
        public static List<Record> SupportedTestStoreRecordTypes = new List<Record>
        {
            new TestRecordObject(),
            new ModuleInformation(),
            new RackCollectionConfiguration(),
            new RackJobConfiguration(),
            new AdapterDatabase(),
            new PIConfiguration(),
            new EventView(),
            new Data(),
            new Device(),
        };

        /// <summary>
        /// Two constraints apply to the properties this sets. The rates are only defaults, because
        /// the poller lambdas read them at resolve time. MemoryUsage always starts false, so a
        /// caller must set it to true after construction and before the container is built.
        /// </summary>
        public ClientModule(bool isSetupApplication = false, bool noEvents = false, bool readOnly = false, bool noData = false, bool useDiagnosticInfo = false)
        {
            this.isSetupApplication = isSetupApplication;
            this.noEvents = noEvents;
            this.readOnly = readOnly;

            // 5*60*1000 gives 300000. This is passed unchanged to MemoryUsage when that service is
            // registered.
            this.MemoryUsage = false;
            MemoryUsageLogRate = 5*60*1000;

            // These rates feed LoadPollers. FastRate backs both the "Fast" and "Schnell" pollers,
            // MiddleRate backs "Middle" and SlowRate backs "Slow", which drives every duplex
            // channel wrapper.
            FastRate = 500;
            MiddleRate = 7000;
            SlowRate = 10000;

            UseDiagnosticInfo = useDiagnosticInfo;
        }

        /// <summary>
        /// Read only inside Load, so changing these after construction has no effect because they
        /// are readonly by convention and have no setter.
        /// </summary>
        bool isSetupApplication;
        bool noEvents;
        bool readOnly;

        public bool MemoryUsage { get; set; }
        public int MemoryUsageLogRate { get; set; }
        public int FastRate { get; set; }
        public int MiddleRate { get; set; }
        public int SlowRate { get; set; }
        public bool UseDiagnosticInfo { get; set; }

        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            // Captured once here. Of the stores in this module, only the Setpoint store uses the
            // common path; all others use RepositoryService.ApplicationDataPath.
            var db_path = RepositoryService.CommonApplicationDataPath;

            // Exactly one of the two branches supplies the Setup-only or runtime-only services.
            // Any IClientService consumer sees a different set depending on isSetupApplication.
            if (!isSetupApplication)
            {
                // Not SingleInstance, so each resolution builds a new ClientEventService. It reads
                // runtime defaults from the RuntimeDefaults store and is driven by the "Middle"
                // poller.
                builder.Register(c => new ClientEventService(c.Resolve<IActiveDisplayConfig>(), c.ResolveKeyed<IStore>(Stores.RuntimeDefaults), c.ResolveNamed<IPoller>("Middle"))).As<IClientService>();
            }
            else
            {
                // Registered only here, so outside the Setup application IValidationEngine is
                // absent and the ResolveOptional call at the end of Load yields null.
                builder.Register(c => new ValidationService(c.ResolveKeyed<IStore>(Stores.Configuration), ValidationIn.ConfigStore))
                    .As<IClientService>().As<IValidationEngine>().SingleInstance();

                // The editable configuration store loads "default.met", uses the four template
                // strategies and migrates its configuration. Its readOnly argument is always
                // false, regardless of the constructor flag.
                builder.Register(c =>
                {
                    var store = new Store(c.ResolveNamed<ChannelWrapper<IRepositoryService>>("RepositoryChannelWrapper"),
                                          c.ResolveNamed<IRepositoryServiceEvents>("RepositoryEvents"), Stores.Configuration,
                                          RepositoryService.ApplicationDataPath, SupportedEditRecordTypes, "default.met", false, new List<ITemplateStrategy> { new SingleRecordStrategy(), new HeterogeneousStrategy(), new HomogeneousStrategy(), new SingleTemplateStrategy() }) {UseWorkQueueTransactions = true, MigrateConfig = true};
                    store.GetDiagnosticInfo = UseDiagnosticInfo;
                    return store;
                })
                    .Keyed<IStore>(Stores.Configuration).SingleInstance().As<IStore>();
            }

            // Registered as its concrete type only, so consumers must ask for
            // RemovableDriveDetector itself. It shares the "Fast" poller.
            builder.Register(c => new RemovableDriveDetector(c.ResolveNamed<IPoller>("Fast"))).SingleInstance();

            // The object initializer runs after the constructor, so LogDiagnostics ends up true
            // even though false is passed. isFrontPanel is evaluated when Diagnostics is first
            // resolved, not during Load.
            builder.Register(c => new Diagnostics(30000, logDiagnostics: false, clearOnInterval: true, logAvailableMemory: true, store: c.ResolveKeyed<IStore>(Stores.Diagnostics), dataTimer: c.ResolveOptional<IDataTime>(), isFrontPanel: ImageUtilities.IsFrontPanel() || Device.PCFrontPanel){LogDiagnostics = true})
                .As<IInternalDiagnosticDataProvider>().As<IClientService>().SingleInstance();
            // Static setting applied as soon as Load runs, so it affects every Diagnostics
            // instance in the process, including ones built elsewhere.
            Diagnostics.Delimiter = Environment.NewLine;

            // Tested at Load time, not at resolve time. Setting MemoryUsage after the container is
            // built does not add the service.
            if (MemoryUsage)
                builder.Register(c => new MemoryUsage(MemoryUsageLogRate)).As<IClientService>().SingleInstance();

            // Both ClientEventService and CSVDataLogger depend on this singleton, which keeps its
            // display settings in the Diagnostics store.
            builder.Register(c => new ActiveDisplayConfig(c.ResolveKeyed<IStore>(Stores.Diagnostics))).As<IActiveDisplayConfig>().As<IClientService>().SingleInstance();

            // Registered both as itself and as IClientService. Because it is SingleInstance, both
            // resolve to the same object.
            builder.Register(c => new DataGridDeleter()).As<DataGridDeleter>()
                    .As<IClientService>().SingleInstance();

            builder.RegisterType<Notifier>().SingleInstance();

            // Of all the stores, only this one uses db_path and receives the constructor's
            // readOnly flag. It also uses the template record types and a single template
            // strategy.
            builder.Register(c =>
            {
                var store = new Store(c.ResolveNamed<ChannelWrapper<IRepositoryService>>("RepositoryChannelWrapper"),
                                      c.ResolveNamed<IRepositoryServiceEvents>("RepositoryEvents"), Stores.Setpoint, db_path, Metadata.SupportedTemplateRecordTypes,
                                      string.Empty, readOnly, new List<ITemplateStrategy> { new SingleTemplateStrategy() });
                store.UseWorkQueueTransactions = true;
                store.GetDiagnosticInfo = UseDiagnosticInfo;
                return store;
            }).Keyed<IStore>(Stores.Setpoint).SingleInstance().As<IStore>();

            // Adds the three simulator stores. They are placed here only for grouping; their
            // position does not matter to Autofac.
            LoadSimulator(builder);

            // The copy keeps Data, DataView and PasswordRecord out of the shared
            // SupportedEditRecordTypes list. This store is also used by Diagnostics,
            // ActiveDisplayConfig, SecurityManager and the rack connector.
            builder.Register(c =>
                {
                    return new Store(c.ResolveNamed<ChannelWrapper<IRepositoryService>>("RepositoryChannelWrapper"),
                                     c.ResolveNamed<IRepositoryServiceEvents>("RepositoryEvents"), Stores.Diagnostics, RepositoryService.ApplicationDataPath, new List<Record>(SupportedEditRecordTypes) { new Data(), new DataView(), new PasswordRecord() }, "", true) {GetDiagnosticInfo = UseDiagnosticInfo};
                }).Keyed<IStore>(Stores.Diagnostics).SingleInstance().As<IStore>();

            // This store and the Csv store below go through the "MemoryRepository" channel and
            // events. All other stores use "Repository".
            builder.Register(c =>
            {
                var store = new Store(c.ResolveNamed<ChannelWrapper<IRepositoryService>>("MemoryRepositoryChannelWrapper"),
                                      c.ResolveNamed<IRepositoryServiceEvents>("MemoryRepositoryEvents"), Stores.RuntimeDefaults, RepositoryService.ApplicationDataPath,
                                      new List<Record>
                                      {
                                          new EventView()
                                      });
                store.GetDiagnosticInfo = UseDiagnosticInfo;
                return store;
            }).Keyed<IStore>(Stores.RuntimeDefaults).SingleInstance().As<IStore>();

            // Holds devices, module information and passwords. SecurityManager and DeviceSelector
            // share it, and it is the only memory-backed store that uses work-queue transactions.
            builder.Register(c =>
            {
                return new Store(c.ResolveNamed<ChannelWrapper<IRepositoryService>>("MemoryRepositoryChannelWrapper"),
                                 c.ResolveNamed<IRepositoryServiceEvents>("MemoryRepositoryEvents"), Stores.Csv, RepositoryService.ApplicationDataPath,
                                 new List<Record>
                                 {
                                     new Device(),
                                     new ModuleInformation(),
                                     new PasswordRecord()
                                 })
                {
                    UseWorkQueueTransactions = true,
                    GetDiagnosticInfo = UseDiagnosticInfo
                };
            }).Keyed<IStore>(Stores.Csv).SingleInstance().As<IStore>();

            // Has no As clause and is not SingleInstance. Each request for CSVDataLogger gets a
            // new instance sharing the single ActiveDisplayConfig.
            builder.Register(c =>
                {
                    return new CSVDataLogger(c.Resolve<IActiveDisplayConfig>());
                });
            
            // The pollers are registered after the stores that use them. That is valid because the
            // lambdas resolve the pollers only when a store or wrapper is built.
            LoadPollers(builder);

            // The same RepositoryServiceEvents object serves both as the WCF callback target
            // (InstanceContext) and as the wrapper's event source. "Repository" names the client
            // endpoint in the application configuration, and the "Slow" poller drives the wrapper.
            builder.Register(c => new ChannelWrapper<IRepositoryService>(
                                            new DuplexChannelFactory<IRepositoryService>(
                                                new InstanceContext(c.ResolveNamed<IRepositoryServiceEvents>("RepositoryEvents")), "Repository"),
                                                c.ResolveNamed<IRepositoryServiceEvents>("RepositoryEvents"), c.ResolveNamed<IPoller>("Slow"))).Named<ChannelWrapper<IRepositoryService>>("RepositoryChannelWrapper").As<IChannelWrapper>().SingleInstance();

            // Also exposed as the unnamed IRepositoryServiceEvents. The memory events below have
            // no such exposure, so a plain Resolve<IRepositoryServiceEvents> always gets this
            // instance.
            builder.Register(c => new RepositoryServiceEvents()).Named<IRepositoryServiceEvents>("RepositoryEvents").As<IRepositoryServiceEvents>().SingleInstance();

            builder.Register(c => new ChannelWrapper<IRepositoryService>(
                                            new DuplexChannelFactory<IRepositoryService>(
                                                new InstanceContext(c.ResolveNamed<IRepositoryServiceEvents>("MemoryRepositoryEvents")), "MemoryRepository"),
                                                c.ResolveNamed<IRepositoryServiceEvents>("MemoryRepositoryEvents"), c.ResolveNamed<IPoller>("Slow"))).Named<ChannelWrapper<IRepositoryService>>("MemoryRepositoryChannelWrapper").As<IChannelWrapper>().SingleInstance();

            // Named only, so it can be reached solely through "MemoryRepositoryEvents".
            builder.Register(c => new RepositoryServiceEvents()).Named<IRepositoryServiceEvents>("MemoryRepositoryEvents").SingleInstance();

            // Same pattern as the repository wrappers, with the "DeviceService" endpoint. The
            // singleton IDeviceServiceEvents receives the callbacks.
            builder.Register(c => new ChannelWrapper<IDeviceService>(
                                            new DuplexChannelFactory<IDeviceService>(
                                                new InstanceContext(c.Resolve<IDeviceServiceEvents>()), "DeviceService"),
                                                c.Resolve<IDeviceServiceEvents>(), c.ResolveNamed<IPoller>("Slow"))).As<ChannelWrapper<IDeviceService>>().As<IChannelWrapper>().SingleInstance();

            builder.Register(c => new DeviceServiceEvents()).As<IDeviceServiceEvents>().SingleInstance();
            // Shares the Diagnostics and Csv stores and is exposed under two services.
            // SingleInstance makes both resolve to one object, which DeviceSelector and the rack
            // connector also receive.
            builder.Register(c => new SecurityManager(c.ResolveKeyed<IStore>(Stores.Diagnostics), c.ResolveKeyed<IStore>(Stores.Csv))).As<SecurityManager>().As<ISecurityPasswordEvents>().SingleInstance();

            // The cast requires the registered IDeviceServiceEvents implementation to also
            // implement IProgressEvents. If it does not, resolving IDeviceSelector throws
            // InvalidCastException.
            builder.Register(c => new DeviceSelector(
                c.Resolve<ChannelWrapper<IDeviceService>>(),
                c.ResolveKeyed<IStore>(Stores.Csv),
                (IProgressEvents)c.Resolve<IDeviceServiceEvents>(),
                c.Resolve<SecurityManager>())).As<IDeviceSelector>().SingleInstance();

            // With noEvents set, this wrapper is left out of the IChannelWrapper collection that
            // RemoteConnectionService receives. Its events type below is still registered either
            // way.
            if (!noEvents)
                builder.Register(c => new ChannelWrapper<IEventCollectionService>(new DuplexChannelFactory<IEventCollectionService>(new InstanceContext(c.Resolve<IEventCollectionServiceEvents>()), "EventCollectionService"), c.Resolve<IEventCollectionServiceEvents>(), c.ResolveNamed<IPoller>("Slow"))).As<ChannelWrapper<IEventCollectionService>>().As<IChannelWrapper>().SingleInstance();

            builder.RegisterType<EventCollectionServiceEvents>().As<IEventCollectionServiceEvents>().SingleInstance();

            // Exposed only as IFactory<ICacheService> and IChannelWrapper. Code asking for
            // ChannelWrapper<ICacheService> will not find it.
            builder.Register(c => new ChannelWrapper<ICacheService>(new DuplexChannelFactory<ICacheService>(new InstanceContext(c.Resolve<ICacheServiceEvents>()), "CacheService"), c.Resolve<ICacheServiceEvents>(), c.ResolveNamed<IPoller>("Slow"))).As<IFactory<ICacheService>>().As<IChannelWrapper>().SingleInstance();

            builder.RegisterType<CacheServiceEvents>().As<ICacheServiceEvents>().SingleInstance();

            // A separate poller for the watchdog channel, so the watchdog's checks do not share a
            // thread with the "Slow" poller that drives the other wrappers.
            builder.Register(c => new Poller(500, "Watch Dog Poller")).Named<IPoller>("WatchDogPoller").As<IPoller>().SingleInstance();
            // A plain, non-duplex ChannelFactory with null events, because the "ClientWatchDog"
            // endpoint has no callbacks. The IDisposable name lets the channel be picked out for
            // disposal.
            builder.Register(c => new ChannelWrapper<IService>(new ChannelFactory<IService>("ClientWatchDog"), null, c.ResolveNamed<IPoller>("WatchDogPoller"))).As<IFactory<IService>>().As<IChannelWrapper>().Named<IDisposable>("ClientWatchDog").SingleInstance();
            // The watchdog runs on the "Fast" poller with 2000 as its first argument. It is
            // registered as both IService and its own type, which lets SelfHostingWcfService
            // obtain the single instance to host.
            builder.Register(c => new ClientWatchDog(2000, c.ResolveNamed<IPoller>("Fast"))).As<IService>().As<ClientWatchDog>().SingleInstance();
            // The host takes ClientWatchDog as its service type. Consumers of IHostedService
            // receive this host.
            builder.RegisterType<SelfHostingWcfService<IService, ClientWatchDog>>().As<IHostedService>().As<SelfHostingWcfService<IService, ClientWatchDog>>().SingleInstance();

            // The time zone that the front panel and maintenance screens show times in.
            builder.RegisterType<TimeZoneService>().As<ITimeZoneService>().SingleInstance();

            // The user's preferences (remote rack connections, scale type), which the Lookup key
            // names too.
            builder.Register(c => new Store(c.ResolveNamed<ChannelWrapper<IRepositoryService>>("RepositoryChannelWrapper"),
                                            c.ResolveNamed<IRepositoryServiceEvents>("RepositoryEvents"), Stores.Preferences, RepositoryService.ApplicationDataPath,
                                            PreferenceModule.SupportedPreferenceRecordTypes) { GetDiagnosticInfo = UseDiagnosticInfo })
                .Keyed<IStore>(Stores.Preferences).SingleInstance().As<IStore>();

            // The remote rack connector of the Setup and front panel applications: connections are
            // remembered in the preferences, the rack's configuration is the Diagnostics store,
            // the devices are in the Csv store and the configuration edited (Setup only) is Read.
            builder.Register(c => new RemoteConnectionService(c.Resolve<IEnumerable<IChannelWrapper>>())).As<IFactory<IRemoteConnectionService>>().SingleInstance();
            // Stores.Read and IValidationEngine are resolved optionally and arrive as null when
            // they are not registered. In this module, IValidationEngine exists only in the Setup
            // branch.
            builder.Register(c => new RemoteRackConnectorViewModel(c.Resolve<IFactory<IRemoteConnectionService>>(),
                                                                   c.ResolveKeyed<IStore>(Stores.Preferences), c.ResolveKeyed<IStore>(Stores.Diagnostics),
                                                                   c.ResolveKeyed<IStore>(Stores.Csv), c.ResolveOptionalKeyed<IStore>(Stores.Read),
                                                                   c.ResolveOptional<IValidationEngine>(), c.Resolve<SecurityManager>()))
                .SingleInstance();
        }

        /// <summary>
        /// The poller lambdas capture this. A poller therefore takes the rate property's value at
        /// its first resolution, not at the time LoadPollers runs.
        /// </summary>
        private void LoadPollers(ContainerBuilder builder)
        {
            builder.Register(c => new Poller(MiddleRate, "Middle Poller")).Named<IPoller>("Middle").As<IPoller>().SingleInstance();
            builder.Register(c => new Poller(FastRate, "Fast Poller")
            {
                CompensateTime = true
            }).Named<IPoller>("Fast").As<IPoller>().SingleInstance();
            // A second, independent poller at FastRate with the same time compensation as "Fast".
            // Work scheduled on "Schnell" does not share a poller instance with "Fast".
            builder.Register(c => new Poller(FastRate, "CMS Fast Poller")
            {
                CompensateTime = true
            }).Named<IPoller>("Schnell").As<IPoller>().SingleInstance();
            builder.Register(c => new Poller(SlowRate, "Slow Poller")).Named<IPoller>("Slow").As<IPoller>().SingleInstance();
        }

        /// <summary>
        /// Registers three stores for simulation. All of them use the disk repository channel,
        /// work-queue transactions and the shared diagnostic setting.
        /// </summary>
        private void LoadSimulator(ContainerBuilder builder)
        {
            // The chained Append calls gather the test-store, template, edit and preference types
            // into one list. The Simulator and MemorySimulator registrations differ only in their
            // key.
            builder.Register(c =>
                {
                    return new Store(c.ResolveNamed<ChannelWrapper<IRepositoryService>>("RepositoryChannelWrapper"),
                                     c.ResolveNamed<IRepositoryServiceEvents>("RepositoryEvents"), Stores.Simulator, RepositoryService.ApplicationDataPath,
                                     new List<Record>().Append(SupportedTestStoreRecordTypes).Append(Metadata.SupportedTemplateRecordTypes).Append(SupportedEditRecordTypes).Append(PreferenceModule.SupportedPreferenceRecordTypes)) {UseWorkQueueTransactions = true, GetDiagnosticInfo = UseDiagnosticInfo};
                }).Keyed<IStore>(Stores.Simulator).SingleInstance().As<IStore>();

            builder.Register(c =>
                {
                    return new Store(c.ResolveNamed<ChannelWrapper<IRepositoryService>>("RepositoryChannelWrapper"),
                                     c.ResolveNamed<IRepositoryServiceEvents>("RepositoryEvents"), Stores.MemorySimulator, RepositoryService.ApplicationDataPath,
                                     new List<Record>().Append(SupportedTestStoreRecordTypes)
                                         .Append(Metadata.SupportedTemplateRecordTypes)
                                         .Append(SupportedEditRecordTypes)
                                         .Append(PreferenceModule.SupportedPreferenceRecordTypes)) {UseWorkQueueTransactions = true, GetDiagnosticInfo = UseDiagnosticInfo};
                }).Keyed<IStore>(Stores.MemorySimulator).SingleInstance().As<IStore>();

            // The default simulator store starts with SimulatorMeasurement and ModuleInformation,
            // adds the edit types, and migrates its configuration as the Setup configuration store
            // does.
            builder.Register(c =>
            {
                var store = new Store(c.ResolveNamed<ChannelWrapper<IRepositoryService>>("RepositoryChannelWrapper"),
                                      c.ResolveNamed<IRepositoryServiceEvents>("RepositoryEvents"), Stores.SimulatorDefaults, RepositoryService.ApplicationDataPath,
                                      new List<Record>
                                      {
                                          new SimulatorMeasurement(), 
                                          new ModuleInformation()
                                      }.Append(SupportedEditRecordTypes));
                store.UseWorkQueueTransactions = true;
                store.MigrateConfig = true;
                store.GetDiagnosticInfo = UseDiagnosticInfo;
                return store;
            }).Keyed<IStore>(Stores.SimulatorDefaults).SingleInstance().As<IStore>();
        }
    }
}
