/*
 * Registers the client's view models, screen layouts, dialogs and setup window with an Autofac
 * container. When LoadApp is set, it also registers the application object that gathers them. Each
 * filtered screen is a single named ViewModel that is also exposed as IFilterable. Layouts look
 * screens up by name, so a layout, a safe-send layout and the application's filter all share one
 * instance. Layouts are registered as plain ViewModel, which the application receives as an
 * IEnumerable<ViewModel>. Settings must be in place before the container is built and before the
 * application is first resolved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Autofac;
using Normevex.Client.Modules;
using Normevex.Client.ViewModels;
using Normevex.Client.Windows;
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.Client.ViewModels;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Domain.CMS;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Client
{
    /// <summary>
    /// The setup module configures all view models for NormeVex.client
    /// </summary>
    public class SetupModule : Autofac.Module
    {
        #region constants
        /// <summary>
        /// Key for Resolve
        /// </summary>
        public const string AddableRelationshipViewModel = "AddableRelationshipViewModel";
        #endregion constants

        /// <summary>
        /// Only isDebug comes from the caller. LoadApp starts true, so the application is
        /// registered unless the caller clears it before the builder runs Load.
        /// MaximumModbusRecords starts at 1000 and can be changed the same way.
        /// </summary>
        public SetupModule(bool isDebug)
        {
            IsDebug = isDebug;
            LoadApp = true;

            MaximumModbusRecords = 1000;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this application is the debug version.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this application is the debug version; otherwise, <c>false</c>.
        /// </value>
        public bool IsDebug
        {
            // IsDebug is read at two different times. It is read during Load, to decide whether to
            // register the debug screens. It is read again inside the application's registration
            // lambda when the application is resolved, because the lambda captures this module. A
            // change made after the container is built would reach the resources and ShowDebug but
            // not the registrations.
            get;
            set;

        }

        /// <summary>
        /// Gets or sets whether to also load the application this time
        /// </summary>
        public bool LoadApp
        {
            // LoadApp is read once during Load. If it is false, no Application registration is
            // made, so resolving Application from the container throws Autofac's not-registered
            // exception. All the screens below are still registered.
            get;
            set;
        }

        /// <summary>
        /// MaximumModbusRecords has no range check here. It is copied into the application's
        /// property each time the application is resolved, so the value current at that moment is
        /// the one used.
        /// </summary>
        public int MaximumModbusRecords
        {
            get;
            set;
        }

        /// <summary>
        /// Loads the specified builder.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void Load(ContainerBuilder builder)
        {
            // The base Module.Load does no registration of its own. Keeping the call means the
            // module still follows the base class if that changes.
            base.Load(builder);

            UI.RegisterDialog<IRemoteConnectorWindow, RemoteRackConnectorViewer>();

            // The whole application registration is skipped when LoadApp is false. Everything that
            // follows is registered either way.
            if (LoadApp)
            {
                // The application is registered without SingleInstance, so each
                // Resolve<Application> builds a new application and a new scale menu. The named
                // screens inside it are singletons and are shared. The application takes separate
                // Read and Post stores. ToArray materialises the resource list once per resolve.
                builder.Register(c =>
                {
                // The debug resource dictionary is added to the common resources only when IsDebug
                // is true. The application resolves every registered ViewModel and IFilterable, so
                // whatever is registered below, including the debug screens, becomes part of it.
                // With debug on, the debug screen's template (DebugScreens.xaml) comes as well.
                return new NormevexApplication(ConfigModule.CommonResources.AppendIf(IsDebug, "/Setpoint.Core;component/Client/DebugResources.xaml").AppendIf(IsDebug, "/Normevex.Client;component/Windows/DebugScreens.xaml").ToArray(),
                    c.Resolve<IDeviceSelector>(), 
                        c.Resolve<IEnumerable<ViewModel>>(), 
                        c.Resolve<IEnumerable<IFilterable>>(), 
                        c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post),
                        c.Resolve<PaneLayoutViewModel>(),
                        c.Resolve<IValidationEngine>(),
                        c.Resolve<SecurityManager>())
                {
                    UseFileNameDateTime = true,
                    Notifier = c.Resolve<Notifier>(),
                    FileType = MetFileType.SafeEx01,
                    ShowDebug = IsDebug,
                    MaximumModbusRecords = MaximumModbusRecords,
                        Menus = new List<ViewModel>()
                        {
                            new ScaleTypePreferenceViewModel("Scale", c.ResolveKeyed<IStore>(Stores.Lookup), false, null, null)
                            {
                                // Only the scale menu uses the Lookup store. It is created inline
                                // rather than registered, so it is never an IFilterable and never
                                // part of the ViewModel collection.
                                EnableEditsAndUpdates = true
                            }
                        },
                        RemoteConnection = c.Resolve<RemoteRackConnectorViewModel>()
                };
                }).As<Application>();
            }


            // The debug screens are registered as plain, unnamed ViewModel, so they appear in the
            // IEnumerable<ViewModel> the application resolves. RecordQueryModel receives the whole
            // IEnumerable<IStore> rather than one keyed store. Both are registered per dependency,
            // not as singletons.
            if (IsDebug)
            {
                builder.Register<DebugViewModel>(c => new DebugViewModel()).As<ViewModel>();
                builder.Register<RecordQueryModel>(c => new RecordQueryModel("Records", c.Resolve<IEnumerable<IStore>>())).As<ViewModel>();
            }

            // The two asset level screens differ only in name and TagType filter. For example, a
            // TagOrder with TagType AssetLevel2 appears only in the second screen. Both are
            // injected into the display setup model of the AssetDisplayOrder layout.
            builder.Register<ViewModel<TagOrder>>(c => new ViewModel<TagOrder>("AssetLevel1", c.ResolveKeyed<IStore>(Stores.Read), false, null, t => t.TagType == TagType.AssetLevel1) { FilteringActive = true, EnableEditsAndUpdates = true })
                .Named<ViewModel>("AssetLevel1")
                .As<IFilterable>().SingleInstance();
            builder.Register<ViewModel<TagOrder>>(c => new ViewModel<TagOrder>("AssetLevel2", c.ResolveKeyed<IStore>(Stores.Read), false, null, t => t.TagType == TagType.AssetLevel2) { FilteringActive = true, EnableEditsAndUpdates = true })
                .Named<ViewModel>("AssetLevel2")
                .As<IFilterable>().SingleInstance();

            // SummaryRelays is the one shared relay screen. The Relays layout places it after its
            // own inline relay list. Edits are not switched on here, unlike the asset level
            // screens.
            builder.Register<ViewModel<RelayRecordView>>(c => new ViewModel<RelayRecordView>("SummaryRelays", c.ResolveKeyed<IStore>(Stores.Read), false, c.Resolve<IValidationEngine>(), null) { FilteringActive = true })
                .Named<ViewModel>("SummaryRelays")
                .As<IFilterable>().SingleInstance();

            // AllAnalogOutputs is resolved by name into the AnalogOutput layout. Because it is a
            // singleton, that layout and the application's filter act on the same object.
            builder.Register<ViewModel<AnalogOutputRecordView>>(c => new ViewModel<AnalogOutputRecordView>("AllAnalogOutputs", c.ResolveKeyed<IStore>(Stores.Read), false, c.Resolve<IValidationEngine>(), null) { FilteringActive = true })
                .Named<ViewModel>("AllAnalogOutputs")
                .As<IFilterable>().SingleInstance();


            //Waveforms
            builder.Register(c => new MeasurementViewModel(c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>(), "AllWaveforms",
                r => r.Waveform.IsNotNull(), true)
            {
                EnableEditsAndUpdates = true,
                EnableDeletes = false,
                FilteringActive = true
            }).Named<ViewModel>("AllWaveforms").As<IFilterable>().SingleInstance();

            // This predicate is the AllWaveforms predicate with two more tests. The module must be
            // present, and it must not be a functional-safety type. The null test comes first, so
            // the && short-circuit keeps TypeId from being read on a missing module. A waveform
            // row on a functional-safety module appears in AllWaveforms but not here. Only the
            // AllWaveformsSafe layout consumes this screen.
            builder.Register(c => new MeasurementViewModel(c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>(), "AllWaveforms",
                            r => r.Waveform.IsNotNull() && r.Module.IsNotNull() && !ConfigurationRetrieve.IsFunctionalSafetyModule( r.Module.TypeId), true)
            {
                EnableEditsAndUpdates = true,
                EnableDeletes = false,
                FilteringActive = true
            }).Named<ViewModel>("AllWaveformsExceptFS").As<IFilterable>().SingleInstance();

            // The predicate drops measurements with index 99, measurements hidden from display,
            // and measurements on virtual channels. It expects Channel.Meta to be a ChannelType,
            // because the result of the as-cast is read directly. The Addable hierarchy is built
            // once, since the registration is a singleton.
            builder.Register(c => new MeasurementViewModel(c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>(), "AllMeasurements", r => r.Measurement.Index != 99 && !r.Measurement.IsDisplayHidden && !(r.Channel.Meta as ChannelType).IsVirtual, true)
            {
                EnableEditsAndUpdates = true,
                EnableDeletes = true,
                FilteringActive = true,
                Addable = new HierarchicalViewModel(c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>(), "MeasurementAssociations", null)
            })
                .Named<ViewModel>("AllMeasurements")
                .As<IFilterable>().SingleInstance();

            // A measurement counts as an active setpoint only if both Alert and Danger have a
            // SafeMethod other than NotSet and NotApplicable. It must also pass the same index,
            // hidden and virtual tests as AllMeasurements. For example, Alert with a real method
            // and Danger at NotSet is excluded.
            builder.Register(c => new MeasurementViewModel(c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>(), "AllActiveSetpointMeasurements", r => r.Alert.SafeMethod != SetpointMethod.NotSet && r.Alert.SafeMethod != SetpointMethod.NotApplicable && r.Danger.SafeMethod != SetpointMethod.NotSet && r.Danger.SafeMethod != SetpointMethod.NotApplicable && r.Measurement.Index != 99 && !r.Measurement.IsDisplayHidden && !(r.Channel.Meta as ChannelType).IsVirtual, true)
            {
                EnableEditsAndUpdates = true,
                EnableDeletes = true,
                FilteringActive = true
            })
                .Named<ViewModel>("AllActiveSetpointMeasurements")
                .As<IFilterable>().SingleInstance();

            // This is the active-setpoint predicate with the module null test and the
            // functional-safety test placed in front. A row on a functional-safety module fails
            // before any setpoint is checked. The MeasurementsSafe layout wraps this screen.
            builder.Register(c => new MeasurementViewModel(c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>(), "AllActiveSetpointMeasurements", r => r.Module.IsNotNull() && !ConfigurationRetrieve.IsFunctionalSafetyModule( r.Module.TypeId)  && r.Alert.SafeMethod != SetpointMethod.NotSet && r.Alert.SafeMethod != SetpointMethod.NotApplicable && r.Danger.SafeMethod != SetpointMethod.NotSet && r.Danger.SafeMethod != SetpointMethod.NotApplicable && r.Measurement.Index != 99 && !r.Measurement.IsDisplayHidden && !(r.Channel.Meta as ChannelType).IsVirtual, true)
            {
                EnableEditsAndUpdates = true,
                EnableDeletes = true,
                FilteringActive = true
            })
                .Named<ViewModel>("AllActiveSetpointMeasurementsExceptFS")
                .As<IFilterable>().SingleInstance();

            // Primaries are measurements flagged IsPrimary on non-virtual channels. Unlike
            // AllMeasurements, index 99 and hidden rows are not filtered out here. Deletes are
            // off.
            builder.Register(c => new MeasurementViewModel(c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>(), "AllPrimaries", r => r.Measurement.IsPrimary && !(r.Channel.Meta as ChannelType).IsVirtual, true)
            {
                EnableEditsAndUpdates = true,
                EnableDeletes = false,
                FilteringActive = true
            }).Named<ViewModel>("AllPrimaries").As<IFilterable>().SingleInstance();

            // A row counts as a vector when its NX value is not null. Nothing else is tested, so
            // virtual channels are included here.
            builder.Register(c => new MeasurementViewModel(c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>(), "AllVectors", r => r.NX != null, true)
            {
                EnableEditsAndUpdates = true,
                EnableDeletes = false,
                FilteringActive = true
            }).Named<ViewModel>("AllVectors").As<IFilterable>().SingleInstance();

            // Channel screens take both the Read and Post stores, unlike the measurement screens,
            // which take only Read. AllChannels hides virtual channels by the same ChannelType
            // cast used for measurements.
            builder.Register(c => new ChannelSetupModel("AllChannels", c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post), c.Resolve<IValidationEngine>(), r => !(r.Channel.Meta as ChannelType).IsVirtual, false)
            {
                FilteringActive = true
            })
                .Named<ViewModel>("AllChannels")
                .As<IFilterable>().SingleInstance();

            // AssetFrameworkModel excludes only channels of the simulated-data type. Virtual
            // channels that are not of that type still appear here.
            builder.Register(c => new ChannelSetupModel("AssetFrameworkModel", c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post), c.Resolve<IValidationEngine>(), r => r.Channel.TypeId != Channel.SimulatedDataChannelType, false)
            {
                FilteringActive = true
            })
                .Named<ViewModel>("AssetFrameworkModel")
                .As<IFilterable>().SingleInstance();


            // This screen uses the same predicate as AssetFrameworkModel but is a separate
            // singleton under its own name. Filtering one therefore never changes the other.
            builder.Register(c => new ChannelSetupModel("CMSAssetFrameworkModel", 
                c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post), 
                c.Resolve<IValidationEngine>(), r => r.Channel.TypeId != Channel.SimulatedDataChannelType, false)
            {
                FilteringActive = true
            })
                .Named<ViewModel>("CMSAssetFrameworkModel")
                .As<IFilterable>().SingleInstance();

            // This adds the module null test and the functional-safety test to the simulated-data
            // exclusion. It is registered under the ExceptFS name that the CMSSafe layout
            // resolves.
            builder.Register(c => new ChannelSetupModel("CMSAssetFrameworkModel",
                c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post),
                c.Resolve<IValidationEngine>(), r => r.Channel.TypeId != Channel.SimulatedDataChannelType && r.Module.IsNotNull() && !ConfigurationRetrieve.IsFunctionalSafetyModule(  r.Module.TypeId), false)
            {
                FilteringActive = true
            })
                .Named<ViewModel>("CMSAssetFrameworkModelExceptFS")
                .As<IFilterable>().SingleInstance();


            // Detail channels are non-TMM channels with no process variable and no phase trigger.
            // They must also have a transducer whose type is not the not-applicable transducer
            // type. Module.TypeId is read without a null test on Module.
            builder.Register(c => new ChannelSetupModel("DetailChannels",
                c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post),
                c.Resolve<IValidationEngine>(), r => !ConfigurationRetrieve.IsModuleOfTypeTMM( r.Module.TypeId) && r.ProcessVariable.IsNull() && r.PhaseTrigger.IsNull() && r.Transducer.IsNotNull() && r.Transducer.TypeId != TransducerType.NotApplicableTransducerType, false)
            {
                FilteringActive = true
            })
                .Named<ViewModel>("DetailChannels")
                .As<IFilterable>().SingleInstance();

            // Phase-trigger channels are split by channel type into a real list and a simulated
            // list. Each phase-trigger row lands in exactly one of the two. Both lists are handed
            // to the dual-channel view in the Channels layout.
            builder.Register(c => new ChannelSetupModel("RealPhaseTrigger",
                c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post),
                c.Resolve<IValidationEngine>(), r => r.PhaseTrigger.IsNotNull() && r.Channel.TypeId != Channel.SimulatedPhaseTriggerChannelType, false)
            {
                FilteringActive = true
            })
                .Named<ViewModel>("RealPhaseTrigger")
                .As<IFilterable>().SingleInstance();
            // This is the complement of RealPhaseTrigger. It is the only one of the two with
            // deletes enabled, and the dual view's Addable creates its rows.
            builder.Register(c => new ChannelSetupModel("SimulatedPhaseTrigger",
                c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post),
                c.Resolve<IValidationEngine>(), r => r.PhaseTrigger.IsNotNull() && r.Channel.TypeId == Channel.SimulatedPhaseTriggerChannelType, false)
            {
                EnableDeletes = true,
                FilteringActive = true
            })
                .Named<ViewModel>("SimulatedPhaseTrigger")
                .As<IFilterable>().SingleInstance();

            // Position channels are selected by the UseZeroPosition flag of their ChannelType, not
            // by a channel type id.
            builder.Register(c => new ChannelSetupModel("Position",
                c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post),
                c.Resolve<IValidationEngine>(), r => (r.Channel.Meta as ChannelType).UseZeroPosition, false)
            {
                FilteringActive = true
            }).Named<ViewModel>("Position").As<IFilterable>().SingleInstance();
            // The cylinder-pressure test splits process-variable channels. Those of the
            // cylinder-pressure type go to CylPressChannel; all others stay here. Each
            // process-variable channel therefore lands in exactly one of the two screens.
            builder.Register(c => new ChannelSetupModel("ProcessVariable",
                c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post),
                c.Resolve<IValidationEngine>(), r => r.ProcessVariable.IsNotNull() && r.Channel.TypeId != Channel.CylinderPressureChannelType, false)
            {
                FilteringActive = true
            })
                .Named<ViewModel>("ProcessVariable")
                .As<IFilterable>().SingleInstance();

            // Throws are shown if they have no parent (ParentId equal to Guid.Empty) or if their
            // RecipThrowType is 1. The cylinder-pressure view repeats this predicate as a separate
            // singleton, so the two recip views never share a throw list.
            builder.Register(c => new PropertyViewSelectable<RecipThrow>("RodPosRecipThrow", c.ResolveKeyed<IStore>(Stores.Read), false, c.Resolve<IValidationEngine>(), r => r.ParentId == Guid.Empty || r.RecipThrowType == 1)
            {
                EnableDeletes = true,
                FilteringActive = true
            })
                .Named<ViewModel>("RodPosRecipThrow")
                .As<IFilterable>().SingleInstance();

            // The cylinder screen passes no predicate argument, unlike most screens here. Edits,
            // deletes and filtering are all on.
            builder.Register(c => new RecipCylinderViewModel("RodPosRecipCylinder", c.ResolveKeyed<IStore>(Stores.Read), false, c.Resolve<IValidationEngine>())
            {
                EnableEditsAndUpdates = true,
                EnableDeletes = true,
                FilteringActive = true
            })
                .Named<ViewModel>("RodPosRecipCylinder")
                .As<IFilterable>().SingleInstance();

            // RodPosChannel matches on the rod-position channel type only. It becomes the channel
            // list of the rod-position recip view.
            builder.Register(c => new ChannelSetupModel("RodPosChannel",
                c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post),
                c.Resolve<IValidationEngine>(), r => r.Channel.TypeId == Channel.RodPositionChannelType, false)
            {
                FilteringActive = true
            })
                .Named<ViewModel>("RodPosChannel")
                .As<IFilterable>().SingleInstance();

            // CylPressRecipThrow has the same predicate as RodPosRecipThrow, but it is a separate
            // instance. It feeds the cylinder-pressure recip view.
            builder.Register(c => new PropertyViewSelectable<RecipThrow>("CylPressRecipThrow", c.ResolveKeyed<IStore>(Stores.Read), false, c.Resolve<IValidationEngine>(), r => r.ParentId == Guid.Empty || r.RecipThrowType == 1)
            {
                EnableDeletes = true,
                FilteringActive = true
            })
                .Named<ViewModel>("CylPressRecipThrow")
                .As<IFilterable>().SingleInstance();

            // This cylinder list is separate from the rod-position one, so edits or filters on one
            // view's cylinders stay out of the other.
            builder.Register(c => new RecipCylinderViewModel("CylPressRecipCylinder", c.ResolveKeyed<IStore>(Stores.Read), false, c.Resolve<IValidationEngine>())
            {
                EnableEditsAndUpdates = true,
                EnableDeletes = true,
                FilteringActive = true
            })
                .Named<ViewModel>("CylPressRecipCylinder")
                .As<IFilterable>().SingleInstance();

            // This requires both a process variable and the cylinder-pressure channel type, which
            // makes it the complement of the ProcessVariable screen's exclusion.
            builder.Register(c => new ChannelSetupModel("CylPressChannel",
                c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post),
                c.Resolve<IValidationEngine>(), r => r.ProcessVariable.IsNotNull() && r.Channel.TypeId == Channel.CylinderPressureChannelType, false)
            {
                FilteringActive = true
            })
                .Named<ViewModel>("CylPressChannel")
                .As<IFilterable>().SingleInstance();

            // Temperature takes TMM-module channels with no process variable. DetailChannels
            // explicitly rejects TMM modules, so these rows never appear there.
            builder.Register(c => new ChannelSetupModel("Temperature",
                c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post),
                c.Resolve<IValidationEngine>(), r => ConfigurationRetrieve.IsModuleOfTypeTMM(r.Module.TypeId) && r.ProcessVariable.IsNull(), false)
            {
                FilteringActive = true
            })
                .Named<ViewModel>("Temperature")
                .As<IFilterable>().SingleInstance();

            // DiscreteContacts matches on the discrete-input channel type only. It appears in the
            // Channels layout next to Temperature.
            builder.Register(c => new ChannelSetupModel("DiscreteContacts",
                c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post),
                c.Resolve<IValidationEngine>(), r => r.Channel.TypeId == Channel.DiscreteInputChannelType, false)
            {
                FilteringActive = true
            })
                .Named<ViewModel>("DiscreteContacts")
                .As<IFilterable>().SingleInstance();

            // The predicate t => true accepts every hydro asset. The screen still filters through
            // FilteringActive like the others.
            builder.Register(c => new PropertyViewSelectable<HydroAsset>("HydroGeneratorAsset", c.ResolveKeyed<IStore>(Stores.Read),
                false, c.Resolve<IValidationEngine>(), t => true)
            {
                EnableDeletes = true,
                FilteringActive = true
            })
                .Named<ViewModel>("HydroGeneratorAsset")
                .As<IFilterable>().SingleInstance();

            // Hydro channel rows are selected by the type of their AirGapChannel. The screen is
            // paired with the asset list in the generic asset view.
            builder.Register(c => new HydroChannelViewModel("HydroChannelView", c.ResolveKeyed<IStore>(Stores.Read), false, c.Resolve<IValidationEngine>(), r => r.AirGapChannel.TypeId == Channel.AirGapChannelType )
            {
                FilteringActive = true
            })
                .Named<ViewModel>("HydroChannelView")
                .As<IFilterable>().SingleInstance();

            // AllModules hides modules of the RCM type id and disallows adds while allowing edits.
            // SAM modules are included here as well as in their own screen.
            builder.Register(c => new ModuleSetupModel("AllModules", c.ResolveKeyed<IStore>(Stores.Read), 
                c.Resolve<IValidationEngine>(), r => r.Module.TypeId != ConfigurationRetrieve.RCM_TYPE_ID)
            {
                EnableAdds = false,
                EnableEditsAndUpdates = true,
                FilteringActive = true
            })
                .Named<ViewModel>("AllModules")
                .As<IFilterable>().SingleInstance();

            // SAM is one singleton used in three places: the Modules layout, the SAMSafe layout
            // and the application's filter. Unlike the other safe layouts, SAMSafe wraps it with
            // no functional-safety exclusion.
            builder.Register(c => new ModuleSetupModel("SAM", c.ResolveKeyed<IStore>(Stores.Read), 
                c.Resolve<IValidationEngine>(), r => r.Module.TypeId == ConfigurationRetrieve.SAM_TYPE_ID)
                {
                    EnableAdds = false,
                    EnableEditsAndUpdates = true,
                    FilteringActive = true
                })
                .Named<ViewModel>("SAM")
                .As<IFilterable>().SingleInstance();

            // The pane layout resolves the Properties view model by name, the same instance that
            // the application filters.
            builder.Register(c => new PropertiesViewModel("Properties", c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>())
            {
                FilteringActive = true
            }).Named<ViewModel>("Properties")
            .As<IFilterable>().SingleInstance();

            //Layouts
            builder.Register(c => new LayoutViewModel(false)
            {
                NameId = "AnalogOutput",
                Layouts = new List<ViewModel>
                {
                    c.ResolveNamed<ViewModel>("AllAnalogOutputs")
                }
            }).As<ViewModel>();

            // The AllRelays view is built inline, so it is neither named nor an IFilterable. It is
            // created again each time this layout is resolved, while SummaryRelays beside it is
            // shared.
            builder.Register(c => new LayoutViewModel(false)
            {
                NameId = "Relays",
                Layouts = new List<ViewModel>
                {
                    new RelayViewModel("AllRelays", c.ResolveKeyed<IStore>(Stores.Read), c.ResolveKeyed<IStore>(Stores.Post), c.Resolve<IValidationEngine>(), true)
                    {
                        EnableDeletes = true
                    },
                    c.ResolveNamed<ViewModel>("SummaryRelays")
                }
            }).As<ViewModel>();

            // The display setup model gets the two asset level singletons as properties rather
            // than as layout entries. Only it, and not the layout, lists them.
            builder.Register(c => new LayoutViewModel(false)
            {
                NameId = "AssetDisplayOrder",
                Layouts = new List<ViewModel>
                {
                    new DisplaySetupModel("AllDisplays",c.ResolveKeyed<IStore>(Stores.Read))
                    {
                        AssetLevel1 = c.ResolveNamed<ViewModel>("AssetLevel1"),
                        AssetLevel2 = c.ResolveNamed<ViewModel>("AssetLevel2")
                    }
                }
            }).As<ViewModel>();

            // The safe-send layouts are flagged IsSafeSendViewModel and hidden. Each wraps one
            // screen that has already been narrowed, mostly by the functional-safety exclusion.
            // This one wraps the waveform screen.
            builder.Register(c => new LayoutViewModel(false)
            {
                IsSafeSendViewModel = true,
                Hide = true,
                NameId = "AllWaveformsSafe",
                Layouts = new List<ViewModel>
                {
                  c.ResolveNamed<ViewModel>("AllWaveformsExceptFS")
                }
            }).As<ViewModel>();

            // This safe-send layout wraps the active-setpoint screen that excludes
            // functional-safety modules, not the full AllActiveSetpointMeasurements.
            builder.Register(c => new LayoutViewModel(false)
            {
                IsSafeSendViewModel = true,
                Hide = true,
                NameId = "MeasurementsSafe",
                Layouts = new List<ViewModel>
                {
                    c.ResolveNamed<ViewModel>("AllActiveSetpointMeasurementsExceptFS")
                }
            }).As<ViewModel>();

            // This safe-send layout wraps the CMS screen registered under the ExceptFS name.
            builder.Register(c => new LayoutViewModel(false)
            {
                IsSafeSendViewModel = true,
                Hide = true,
                NameId = "CMSSafe",
                Layouts = new List<ViewModel>
                {
                    c.ResolveNamed<ViewModel>("CMSAssetFrameworkModelExceptFS")
                }
            }).As<ViewModel>();
            // This safe-send layout reuses the SAM singleton, so it shows the same filtered rows
            // as the Modules layout.
            builder.Register(c => new LayoutViewModel(false)
            {
                IsSafeSendViewModel = true,
                Hide = true,
                NameId = "SAMSafe",
                Layouts = new List<ViewModel>
                {
                    c.ResolveNamed<ViewModel>("SAM")
                }
            }).As<ViewModel>();


            // The layout entries keep list order: all measurements, primaries, vectors, then
            // waveforms. Each entry is the shared named singleton.
            builder.Register(c => new LayoutViewModel(false)
            {
                NameId = "Measurements",
                Layouts = new List<ViewModel>
                {
                    c.ResolveNamed<ViewModel>("AllMeasurements"),
                    c.ResolveNamed<ViewModel>("AllPrimaries"),
                    c.ResolveNamed<ViewModel>("AllVectors"),
                    c.ResolveNamed<ViewModel>("AllWaveforms")
                }
            }).As<ViewModel>();

            // The Channels layout mixes shared named screens with composite views built inline.
            // The inline views are the phase-trigger pair, the recip layout and the hydro asset
            // view. They are rebuilt on each resolve of this layout but wire in the same
            // singletons each time.
            builder.Register(c => new LayoutViewModel(false)
            {
                NameId = "Channels",
                Layouts = new List<ViewModel>
                {
                    c.ResolveNamed<ViewModel>("AllChannels"),
                    c.ResolveNamed<ViewModel>("AssetFrameworkModel"),
                    c.ResolveNamed<ViewModel>("DetailChannels"),
                    //PhaseTrigger
                    new DualChannelTypeViewModel("PhaseTrigger", c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>())
                    {
                        NonSimulatedChannelModel = c.ResolveNamed<ViewModel>("RealPhaseTrigger"),
                        SimulatedChannelModel = c.ResolveNamed<ViewModel>("SimulatedPhaseTrigger"),
                        Addable = new SimulatedPhaseTriggerAddViewModel(c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>())
                    },
                    //Position
                    c.ResolveNamed<ViewModel>("Position"),
                    c.ResolveNamed<ViewModel>("ProcessVariable"),
                    //RecipLayout
                    new DeletableLayoutViewModel
                    {
                        NameId = "RecipLayoutModel",
                        Layouts = new List<ViewModel>
                        {
                            new RecipViewModel("RodPositionViewModel", c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>())
                            {
                                 // Each recip view is given its own throw, cylinder and channel
                                 // screens plus an image name. The rod-position view and the
                                 // cylinder-pressure view never share a child screen.
                                 ThrowModel = c.ResolveNamed<ViewModel>("RodPosRecipThrow"),
                                 CylinderModel = c.ResolveNamed<ViewModel>("RodPosRecipCylinder"),
                                 ChannelModel = c.ResolveNamed<ViewModel>("RodPosChannel"),
                                 ImageName = "RodPosition.png"
                            },
                             new RecipViewModel("CylinderPressureViewModel", c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>())
                             {
                                 ThrowModel = c.ResolveNamed<ViewModel>("CylPressRecipThrow"),
                                 CylinderModel = c.ResolveNamed<ViewModel>("CylPressRecipCylinder"),
                                 ChannelModel = c.ResolveNamed<ViewModel>("CylPressChannel"),
                                 ImageName = "CylinderPressure.png"
                             }
                        },
                        Addable = new RecipAddViewModel(c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>())
                    },
                    //TMM

                    c.ResolveNamed<ViewModel>("Temperature"),
                    c.ResolveNamed<ViewModel>("DiscreteContacts"),

                    //Hydro
                    new GenericAssetViewModel("HydroAssetViewModel", c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>())
                    {
                        AssetModel = c.ResolveNamed<ViewModel>("HydroGeneratorAsset"),
                        ChannelModel = c.ResolveNamed<ViewModel>("HydroChannelView"),
                        Addable = new HydroAssetAddViewModel(c.ResolveKeyed<IStore>(Stores.Read))
                    }
                }
            }).As<ViewModel>();

            // Modules lists AllModules before SAM. Both are shared singletons, so the SAM rows
            // also appear within AllModules.
            builder.Register(c => new LayoutViewModel(false)
            {
                NameId = "Modules",
                Layouts = new List<ViewModel>
                {
                    c.ResolveNamed<ViewModel>("AllModules"),
                    c.ResolveNamed<ViewModel>("SAM")
                }
            }).As<ViewModel>();

            // The bearing screens are registered in their own method. Placing them after the other
            // layouts does not change resolution, because Autofac resolves by service, not by
            // order.
            RegisterBearings(builder);

            // AssociationRelationshipsViewModel is registered only as its concrete type, which is
            // how PaneLayoutViewModel resolves it. It receives the AddableRelationshipViewModel
            // key constant declared on this module.
            builder.Register(c => new AssociationRelationshipsViewModel(c.ResolveKeyed<IStore>(Stores.Read), AddableRelationshipViewModel, c.Resolve<IValidationEngine>()) { NameId = "AssociationRelationshipsViewModel" });

            // The pane layout is registered as its concrete type, which the application's
            // constructor asks for. Its Properties entry is the same singleton that the
            // application filters.
            builder.Register(c => new PaneLayoutViewModel(c.ResolveKeyed<IStore>(Stores.Read))
            {
                NameId = "PaneLayouts",
                Layouts = new List<ViewModel>
                {
                    c.Resolve<AssociationRelationshipsViewModel>(),
                    c.ResolveNamed<ViewModel>("Properties")
                }
            });

            // The setup window is reachable by the name Setup or as Window. It is not reachable as
            // SetupWindow, because As replaces the default concrete-type service.
            builder.RegisterType<SetupWindow>().Named<Window>("Setup").As<Window>();

            UI.RegisterDialog<Splash, Splash>();
        }

        /// <summary>
        /// Bearings: the bearings of the configuration, registered as the other filtered screens
        /// are (named, and as an IFilterable for the application's filter), with the add menu that
        /// makes a new bearing as the screen's Addable (and the layout's, where the window looks
        /// for it). A method of its own, which names no WPF type, so that Mono can run it.
        /// </summary>
        private static void RegisterBearings(ContainerBuilder builder)
        {
            // Bearings follows the pattern of the other filtered screens: a named singleton that
            // is also IFilterable. Its BearingAddViewModel is built once with the screen, since
            // the registration is a singleton.
            builder.Register(c => new BearingSetupModel("Bearings", c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>(), null)
            {
                EnableEditsAndUpdates = true,
                EnableDeletes = true,
                FilteringActive = true,
                Addable = new BearingAddViewModel(c.ResolveKeyed<IStore>(Stores.Read), c.Resolve<IValidationEngine>())
            })
                .Named<ViewModel>("Bearings")
                .As<IFilterable>().SingleInstance();

            builder.Register(c =>
            {
                // The cast expects the Bearings name to yield a BearingSetupModel. The singleton
                // is taken here so that the layout's Addable and its single entry are the same
                // objects the filter sees.
                var bearings = (BearingSetupModel)c.ResolveNamed<ViewModel>("Bearings");
                // The layout is registered per dependency, but every instance points at the same
                // bearing screen and the same add menu.
                return new LayoutViewModel(false)
                {
                    NameId = "Bearings",
                    Addable = bearings.Addable,
                    Layouts = new List<ViewModel>
                    {
                        bearings
                    }
                };
            }).As<ViewModel>();
        }

    }
}
