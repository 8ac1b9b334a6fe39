/*
 * Builds the Autofac registrations for a template-editing client application. The registrations
 * are a single shared validation engine, the application object, a layout view model holding the
 * editor view models, a properties pane and the editor window. Every factory here is a lambda, so
 * it runs when Autofac resolves the service rather than when Load is called. The lambdas read
 * state from this module instance, such as IsDebug and the two default ids. Most editors share the
 * store keyed Stores.Domain. The application gets every ViewModel registration through
 * IEnumerable<ViewModel> and gets the pane layout separately, by its concrete type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Autofac;
using Normevex.Client.Modules;
using Normevex.Client.ViewModels;
using Normevex.Client.Windows;
using Normevex.Core.Client;
using Normevex.Core.Client.Helpers.FunctionalSafety;
using Normevex.Core.Client.ViewModels;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Domain.CMS;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Client
{
	/// <summary>
	/// Holds the configuration used by the registration lambdas in Load; one instance should be
	/// registered so those lambdas see a single set of default ids.
	/// </summary>
	public class TemplateEditorModule : Autofac.Module
	{
		/// <summary>
		/// Read inside the application factory at resolve time, so setting it after Load but before
		/// the Application is resolved still adds the debug resource dictionary.
		/// </summary>
		public bool IsDebug { get; set; }

		/// <summary>
		/// Generated once per module instance. The default Transducer record uses it as both its Id
		/// and its TemplateId, so that record points at itself.
		/// </summary>
		public readonly Guid DefaultTransducerId = Guid.NewGuid();
		public readonly Guid DefaultChannelId = Guid.NewGuid();

		/// <summary>
		/// Channel.IncludeNoTransducerOption is assigned through the type, not through this
		/// instance, so the setting reaches code outside this module as soon as the module is
		/// constructed.
		/// </summary>
		public TemplateEditorModule() {
			IsDebug = false;
			Channel.IncludeNoTransducerOption = true;
		}

		#region Overrides

		/// <summary>
		/// Calling base.Load first keeps any registrations from Autofac.Module ahead of the ones
		/// added here.
		/// </summary>
		protected override void Load(ContainerBuilder builder)
		{
			base.Load(builder);

			#region Engines		
			// One ValidationService is shared as both IClientService and IValidationEngine, so
			// every later c.Resolve<IValidationEngine>() receives this same instance.
			builder.Register(c => new ValidationService(c.ResolveKeyed<IStore>(Stores.Domain), ValidationIn.Server))
				.As<IClientService>()
				.As<IValidationEngine>()
				.SingleInstance();
			#endregion Engines

			#region App
			// Registered without a lifetime modifier, so Autofac's default creates a new
			// TemplateApplication on each resolve. The IEnumerable<ViewModel> argument collects
			// every ViewModel registration, which here is only the LayoutViewModel below. The
			// Domain store is resolved twice and passed into two constructor slots.
			builder.Register(c => new TemplateApplication(ConfigModule.CommonResources
					.AppendIf(IsDebug, "/Setpoint.Core;component/Client/DebugResources.xaml")
					.ToArray(),
				c.Resolve<IDeviceSelector>(),
				c.Resolve<IEnumerable<ViewModel>>(),
				c.ResolveKeyed<IStore>(Stores.Domain),
				c.ResolveKeyed<IStore>(Stores.Domain),
				c.Resolve<PaneLayoutViewModel>(),
				c.Resolve<IValidationEngine>())
				{
					Notifier = c.Resolve<Notifier>(),
					FileType = MetFileType.TemplateList,
					SingleSelect = true
				})
				.As<Application>();
			#endregion App

			#region View Models
			// Lacks SingleInstance, so each resolve rebuilds the whole list and draws new
			// Guid.NewGuid() ids for the default records. DefaultChannelId and DefaultTransducerId
			// stay fixed for the life of the module.
			builder.Register(c =>
			{
				var vm = new LayoutViewModel(false)
				{
					DefaultView = true
				};

				#region Set up views
				// Views are appended in a fixed order and the list keeps that order.
				var layouts = new List<ViewModel>();

				layouts.Add(new MeasurementViewModel(
					c.ResolveKeyed<IStore>(Stores.Domain),
					c.Resolve<IValidationEngine>(),
					"Measurements"));

				#region Signal Processing

				#region WindowSpan
				// Each editor gets a name string, a default record, the Domain store, a flag, an
				// optional validation engine and a predicate. In this call the predicate returns
				// true for every input.
				layouts.Add(new ViewModel<WindowSpan>(
					"Window",
					new WindowSpan
					{
						Id = Guid.NewGuid(),
						Threshold = 1.0f,
						Window = 1.0f,
					},
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));
				#endregion

				#region Band-pass
				layouts.Add(new ViewModel<BandPass>(
					"BandPass",
					new BandPass { Id = Guid.NewGuid() },
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));
				#endregion

				#region Speed
				layouts.Add(new ViewModel<Speed>(
					"Speed",
					new Speed { Id = Guid.NewGuid() },
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));
				#endregion

				#region RollingElementBearing
				layouts.Add(new ViewModel<RollingElementBearing>(
					"RollingElementBearing",
					new RollingElementBearing { Id = Guid.NewGuid() },
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));
				#endregion

				#region NX
				layouts.Add(new ViewModel<NX>(
					"NX",
					new NX
					{
						Id = Guid.NewGuid(),
						N = 1.0f
					},
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));
				#endregion

				#region TrackingFilter
				// The defaults are a bandwidth of 3.0f and a normal operating speed of 2400. They
				// are plain literals, with no units given here.
				layouts.Add(new ViewModel<TrackingFilter>(
					"TrackingFilter",
					new TrackingFilter
					{
						Id = Guid.NewGuid(),
						BandwidthFilter = 3.0f,
						NormalOperatingSpeed = 2400
					},
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));
				#endregion

				#region WaveDisplay
				layouts.Add(new ViewModel<Waveform>(
					 "Waveform",
					 new Waveform
					 {
						 Id = Guid.NewGuid(),
					 },
					 c.ResolveKeyed<IStore>(Stores.Domain),
					 false,
					 null,
					 t => true));
				#endregion

				#region Channel setup
				// Links the default channel to its tags: both the Train and the Case tag take
				// DefaultChannelId as their SourceId, so the three records refer to the same
				// channel id.
				layouts.Add(new ChannelSetupModel(
					 "Channels",
					new ChannelRecordView
					{
						Channel = new Channel { Id = DefaultChannelId },
						Train = new Tag { Id = Guid.NewGuid(), SourceId = DefaultChannelId, TagType = TagType.Train },
						Case = new Tag { Id = Guid.NewGuid(), SourceId = DefaultChannelId, TagType = TagType.Case },
						AllowPartial = true,
					},
					c.ResolveKeyed<IStore>(Stores.Domain),
					c.ResolveKeyed<IStore>(Stores.Domain),
					c.Resolve<IValidationEngine>(),
					r => true));
				#endregion

				#region PhaseTrigger
				// ChannelId is a new random Guid, not DefaultChannelId, so the default trigger is
				// not tied to the default channel above.
				layouts.Add(new ViewModel<PhaseTrigger>(
					"PhaseTriggers",
					new PhaseTrigger
					{
						Id = Guid.NewGuid(),
						ChannelId = Guid.NewGuid(),
					},
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));
				#endregion

				// The only editor built from the store alone, with no name or default record
				// passed.
				layouts.Add(new ProcessVariableViewModel(c.ResolveKeyed<IStore>(Stores.Domain)));

				#region RecipThrow
				// ParentId is a new random Guid, so the default record's parent matches no other
				// record created in this method.
				layouts.Add(new ViewModel<RecipThrow>(
					"RecipThrow",
					new RecipThrow
					{
						Id = Guid.NewGuid(),
						ParentId = Guid.NewGuid(),
					},
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));
				#endregion

				#region RecipCylinder
				layouts.Add(new ViewModel<RecipCylinder>(
					"RecipCylinder",
					new RecipCylinder
					{
						Id = Guid.NewGuid(),
						ParentId = Guid.NewGuid(),
					},
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));
				#endregion

				#region Position
				layouts.Add(new ViewModel<Position>(
					"Position",
					new Position { Id = Guid.NewGuid() },
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					r => true));
				#endregion

				#region Contact
				layouts.Add(new ViewModel<Contact>(
					"DiscreteContact",
					new Contact { Id = Guid.NewGuid() },
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));
				#endregion
				#endregion

				#region Organization
				// This overload takes no default record. DeleteRootOnly is set on this editor, on
				// both Relationship editors and on both RelationshipType editors.
				layouts.Add(new ViewModel<Template>(
					"Templates",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null) { DeleteRootOnly = true });
				#endregion

				// Its predicate is the negation of the one used by the FunctionalSafetyRecords
				// editor at the end. For any TypeId, exactly one of the two predicates returns
				// true.
				layouts.Add(new ViewModel<Relationship>(
					"MetaRelationships",
					new Relationship { RelationshipType = RelationshipTypes.ObjectTemplates },
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					c.Resolve<IValidationEngine>(),
					r => !FSRecordHelpers.IsFunctionalSafetyRelationship(r.TypeId)) { DeleteRootOnly = true });

				#region Module
				layouts.Add(new ViewModel<Normevex.Core.Domain.Module>(
					"Modules",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null));
				#endregion

				#region Transducer
				// Together with the Transducers editor, MetaRelationships and
				// FunctionalSafetyRecords are the only ones passed the validation engine; the
				// other editors get null.
				layouts.Add(new ViewModel<Transducer>(
					"Transducers",
					new Transducer { Id = DefaultTransducerId, TemplateId = DefaultTransducerId },
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					c.Resolve<IValidationEngine>(),
					t => true));
				#endregion

				#region Relay
				layouts.Add(new ViewModel<Relay>(
					"Relays",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null));
                #endregion

				#region Analog Outputs
				layouts.Add(new ViewModel<AnalogOutput>(
					"AnalogOutputs",
					new AnalogOutput
					{
						Id = Guid.NewGuid(),
						Number = 0, //must be 0 since these are templates.  We do not have a unit to assign them to at this point.
						Two_mAClamp = false,
						MeasurementId = Guid.Empty,
					},
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));
                #endregion

                #region PlaceHolders
				// After this editor, the remaining type and lookup editors take no default record,
				// apart from AssociationRelationshipTypes and HydroChannel.
				layouts.Add(new ViewModel<PlaceHolder>(
					"PlaceHolders",
					new PlaceHolder { Id = Guid.NewGuid() },
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));
				#endregion

				// Lookups and Types -----------------------------------------------------------------
				#region ModuleType
				layouts.Add(new ViewModel<ModuleType>(
					"ModuleTypes",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null));
				#endregion

				#region ChannelTypes
				layouts.Add(new ViewModel<ChannelType>(
					"ChannelTypes",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null));
				#endregion

				#region TransducerType
				layouts.Add(new ViewModel<TransducerType>(
					"TransducerTypes",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null));
				#endregion

				#region MeasurementType
				layouts.Add(new ViewModel<MeasurementType>(
					"MeasurementTypes",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null));
				#endregion

				#region RelationshipType
				// The RelationshipType records are split by CanHaveRelationshipAssociation. This
				// editor's predicate takes the false case and the next editor's takes the true
				// case.
				layouts.Add(new ViewModel<RelationshipType>(
					"RelationshipTypes",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					r => !r.CanHaveRelationshipAssociation) { DeleteRootOnly = true });

				// Its default record has CanHaveRelationshipAssociation set to true, which matches
				// this editor's own predicate.
				layouts.Add(new ViewModel<RelationshipType>(
					"AssociationRelationshipTypes",
					new RelationshipType { CanHaveRelationshipAssociation = true },
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					r => r.CanHaveRelationshipAssociation) { DeleteRootOnly = true });
				#endregion RelationshipType

				#region UnitSet
				layouts.Add(new ViewModel<UnitSet>(
					"UnitSet",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null));
				#endregion UnitSet

				#region Unit
				layouts.Add(new ViewModel<Unit>(
					"Units",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null));
				#endregion

				#region UnitLookup
				layouts.Add(new ViewModel<UnitLookup>(
					"UnitLookups",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null));
				#endregion

				#region MeasurementGroup
				layouts.Add(new ViewModel<MeasurementGroup>(
					"MeasurementGroup",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null));
				#endregion

				#region SystemRecord
				layouts.Add(new ViewModel<SystemRecord>(
					"SystemRecord",
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null));
				#endregion

				#region HydroChannel
				layouts.Add(new ViewModel<HydroChannel>(
					"HydroChannel",
					new HydroChannel
					{
						Id = Guid.NewGuid(),
						ParentId = Guid.NewGuid(),
					},
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					null,
					t => true));

				// Uses the store keyed Stores.Recorder, the only editor here that does not use the
				// Domain store.
				layouts.Add(new ScaleTypePreferenceViewModel(
					"ScaleType",
					c.ResolveKeyed<IStore>(Stores.Recorder),
					false,
					null)); 
				#endregion

				#region Functional Safety -----------------------------------------------------------------
				// The default record has a new Id, an empty ParentId and the FunctionalSafety
				// relationship type.
				layouts.Add(new ViewModel<Relationship>(
					"FunctionalSafetyRecords",
					new Relationship { Id = Guid.NewGuid(), ParentId = Guid.Empty, RelationshipType = RelationshipTypes.FunctionalSafety },
					c.ResolveKeyed<IStore>(Stores.Domain),
					false,
					c.Resolve<IValidationEngine>(),
					r => FSRecordHelpers.IsFunctionalSafetyRelationship(r.TypeId)){ DeleteRootOnly = true }); 
				#endregion

				// The list is assigned only after it is fully built.
				vm.Layouts = layouts;
				vm.NameId = "Editors";
				vm.Active = true;
				#endregion

				return vm;
			}).As<ViewModel>();

			// Registered only as its concrete type, not as ViewModel, so it stays out of the
			// IEnumerable<ViewModel> and reaches TemplateApplication only through its own
			// constructor parameter.
			builder.Register(c => new PaneLayoutViewModel(c.ResolveKeyed<IStore>(Stores.Domain))
			{
				NameId = "PaneLayouts",
				Layouts = new List<ViewModel>
					{
						new PropertiesViewModel("Properties", c.ResolveKeyed<IStore>(Stores.Domain), c.Resolve<IValidationEngine>())
					}
			});
			#endregion View Models

			#region Windows
			// Exposed both as the keyed service "TemplateEditor" and as the plain Window service,
			// so it can be resolved either way.
			builder.RegisterType<TemplateWindow>().Named<Window>("TemplateEditor").As<Window>();
			#endregion Windows			
		}
		#endregion overrides
	}
}
