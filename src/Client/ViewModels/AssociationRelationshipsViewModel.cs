/*
 * Builds the side-pane list of input associations for the measurement record being shown, one
 * entry per relationship input that an addable measurement type offers, and writes the user's pick
 * for each input back to the store as a parent-child relationship. LoadData reads the first item
 * as the current record, loads every relationship on a background task and builds
 * RelationshipAssociation entries, each pointing at one of two shared option lists. The order-0
 * input uses the list restricted to the current record's channel number. Both lists filter
 * candidates through Where, which needs all_relationships loaded and a current record. Store
 * events and view changes drive restarts and property notifications; the store handlers are
 * subscribed in LoadData and removed in ClearData.
 */
namespace Normevex.Client.ViewModels
{
    using Normevex.Client;
    using Normevex.Core.Client;
    using Normevex.Core.Client.Helpers;
    using Normevex.Core.Domain;
    using Normevex.Core.Extensions;
    using Normevex.Core.Interfaces;
    using Normevex.Core.Model;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;

    public class AssociationRelationshipsViewModel : ViewModel<MeasurementRecordView>
    {
        /// <summary>
        /// Shared option list for inputs whose Order is not zero, filtered by Where(false); it is
        /// static, so each constructed instance assigns it anew.
        /// </summary>
        public static ViewModel<MeasurementRecordView> associationOptions;
        /// <summary>
        /// Option list for the order-0 input, filtered by Where(true) to candidates on the current
        /// record's channel number.
        /// </summary>
        public static ViewModel<MeasurementRecordView> associationOptionsZeroInput;
        private IValidationEngine validationEngine;
        /// <summary>
        /// Every Relationship in the store, loaded by LoadData; GetRelationshipExisting and the
        /// cycle check in Where both read it, so both depend on LoadData having run for a record
        /// with measurement meta.
        /// </summary>
        private IEnumerable<Relationship> all_relationships;
        /// <summary>
        /// Backing field for ViewModel: set to this once associations are loaded and back to null
        /// by ClearData.
        /// </summary>
        private object vm;

        public AssociationRelationshipsViewModel(IStore store, string name, IValidationEngine validationEngine)
            : base(name, store, false, null, r => true)
        {
            this.validationEngine = validationEngine;
            // Any application view change triggers base.Restart; this subscription lasts for the
            // instance's lifetime, unlike the store subscriptions made in LoadData.
            UI.ApplicationViewChanged += NormevexApplication_ViewChanged;

            this.AvailableAssociations = new ObservableCollection<RelationshipAssociation>();

            // Both lists differ only in name and filter flag; each carries a placeholder
            // EmptyRecord whose Id is emptyRecordId, which RelationshipAssociation treats as no
            // selection. emptyRecordId is already set here because field initializers run before
            // the constructor body.
            associationOptionsZeroInput = new ViewModel<MeasurementRecordView>("SidePaneAssociationChildrenZeroInput",
                                                                               store, false, null,
                                                                               Where(true))
            {
                EnableUpdates = true,
                EmptyRecord = new MeasurementRecordView { Id = emptyRecordId, Channel = new Channel() },
                UseAsyncQuery = false
            };

            associationOptions = new ViewModel<MeasurementRecordView>("SidePaneAssociationChildren",
                                                                      store, false, null,
                                                                      Where(false))
            {
                EnableUpdates = true,
                EmptyRecord = new MeasurementRecordView { Id = emptyRecordId, Channel = new Channel() },
                UseAsyncQuery = false
            };
        }

        /// <summary>
        /// Treats the first item of Items as the record whose inputs are configured; null when
        /// Items is empty.
        /// </summary>
        public MeasurementRecordView CurrentMeasurementRecordView
        {
            get 
            {
                if (Items.Count > 0)
                    return Items.FirstOrDefault() as MeasurementRecordView;

                return null;
            }
        }

        public ObservableCollection<RelationshipAssociation> AvailableAssociations { get; set; }

        public object ViewModel
        {
            get { return vm; }
            set { Set<object>(ref vm, value, () => ViewModel); }
        }

        /// <summary>
        /// True only with a current record and at least one association; the setter ignores its
        /// value, and UpdateNotification raises the change.
        /// </summary>
        public bool ConfigurableAssociations
        {
            get { return ((CurrentMeasurementRecordView != null) && (AvailableAssociations.Count() > 0)); }
            set { }
        }

        /// <summary>
        /// Module of the current record, or Guid.Empty when there is no record or it has no module;
        /// Where compares candidate channels against it.
        /// </summary>
        private Guid ModuleId
        {
            get
            {
                if (CurrentMeasurementRecordView.IsNotNull() && CurrentMeasurementRecordView.Module.IsNotNull())
                    return CurrentMeasurementRecordView.Module.Id;

                return Guid.Empty;
            }
        }

        /// <summary>
        /// Id of the placeholder record in both option lists, generated per instance.
        /// </summary>
        private Guid emptyRecordId = Guid.NewGuid();

        protected override void LoadData()
        {
            // Captured before the task starts, so the background work uses the record that was
            // current at this call.
            var record = CurrentMeasurementRecordView;

            Task.Factory.StartAction(() =>
            {
                IEnumerable<RelationshipAssociation> associations = null;

                // Without a record or measurement meta, associations stays null and the option
                // lists are not activated.
                if (record.IsNotNull() && record.Measurement.Meta != null)
                {
                    // Loaded before the lists are activated and entries built, since
                    // SetupAvailableAssociations and the Where filters read it.
                    all_relationships = store.All<Relationship>(new Relationship());

                    associationOptions.Active = true;
                    associationOptionsZeroInput.Active = true;
                    associations = SetupAvailableAssociations(record);
                }

                // List and property changes are marshalled to the UI thread; ViewModel is set to
                // this only after the list is filled.
                UI.Update(() =>
                {
                    this.AvailableAssociations.Clear();
                    this.AvailableAssociations.Append(associations);
                    this.ViewModel = this;

                    this.UpdateNotification();
                });

            });

            // Store handlers are added on each load and removed in ClearData, so loads and clears
            // must alternate; a second load without a clear would subscribe each handler twice.
            store.NewDatabase += RestartUI;
            store.Added += NotifyEquation;
            store.Deleted += NotifyEquation;
            store.Updated += NotifyEquation;
        }

        /// <summary>
        /// Undoes LoadData: empties the list, deactivates both option lists, drops the store
        /// handlers and clears ViewModel.
        /// </summary>
        protected override void ClearData()
        {
            UI.Update(() =>
            {
                this.AvailableAssociations.Clear();
            });

            associationOptions.Active = false;
            associationOptionsZeroInput.Active = false;

            store.NewDatabase -= RestartUI;
            store.Added -= NotifyEquation;
            store.Deleted -= NotifyEquation;
            store.Updated -= NotifyEquation;

            this.ViewModel = null;
        }

        /// <summary>
        /// Returns one entry per relationship input of an addable measurement type, in the type's
        /// order, or an empty list otherwise. Example: inputs with Order 0 and 1 give "Input 1" on
        /// the zero-input list and "Input 2" on the general list.
        /// </summary>
        private IEnumerable<RelationshipAssociation> SetupAvailableAssociations(MeasurementRecordView current)
        {
            List<RelationshipAssociation> rel_list = new List<RelationshipAssociation>();

            if (current.IsNotNull() && current.Measurement.Meta.IsNotNull() &&
                (current.Measurement.Meta as MeasurementType).IsAddable)
            {
                var relationshipInputs = (current.Measurement.Meta as MeasurementType).AvailableRelationshipInputs;

                foreach (var relationshipInput in relationshipInputs)
                {
                    var association_options = (relationshipInput.Order == 0 ? associationOptionsZeroInput : associationOptions);
                    // An existing TMM2Measurement relationship from this record with the same
                    // Order is reused, and its ChildId becomes the initial selection.
                    var existingRelationship = GetRelationshipExisting(relationshipInput.Order, current, RelationshipTypes.TMM2Measurement);

                    if (existingRelationship.IsNotNull())
                    {
                        //existing relationship setup as a continue valid
                        rel_list.Add(new RelationshipAssociation(association_options, existingRelationship,
                            current, association_options.EmptyRecord as MeasurementRecordView, store, existingRelationship.ChildId, validationEngine));
                    }
                    else
                    {
                        //empty relationship setup as a continue, on a copy of the type's input with an Id of its own
                        var relationship = relationshipInput.Clone<Relationship>();
                        relationship.Id = Guid.NewGuid();
                        // Guid.Empty as the selection makes Selected report the placeholder, so
                        // nothing is written until the user picks.
                        rel_list.Add(new RelationshipAssociation(association_options, relationship,
                            current, association_options.EmptyRecord as MeasurementRecordView, store, Guid.Empty, validationEngine));
                    }
                }
            }

            return rel_list;
        }

        void NormevexApplication_ViewChanged(object selected)
        {
            base.Restart();
        }

        /// <summary>
        /// The returned lambda reads CurrentMeasurementRecordView, ModuleId and all_relationships
        /// each time it runs, not when it is built.
        /// </summary>
        private Func<MeasurementRecordView, bool> Where(bool restrict_to_first_channel)
        {
            return (measurement =>
            {
                var current = CurrentMeasurementRecordView;

                // The outer test passes either the placeholder (no measurement, Id equal to
                // emptyRecordId) while a record is current, or a candidate on an active channel of
                // the current record's module, other than the record itself, when that module is
                // of TMM type and the current measurement type is addable.
                if ((current.IsNotNull() && measurement.Measurement.IsNull() && measurement.Id == emptyRecordId) ||
                    (measurement.Channel.ModuleId == ModuleId &&
                    measurement.Id != current.Id &&
                    ConfigurationRetrieve.IsModuleOfTypeTMM(current.Module.TypeId) &&
                    (current.Measurement.Meta as MeasurementType).IsAddable && measurement.Channel.IsActive))
                {
                    //find cycles using the current record matching measurement
                    RelationshipCycleFinder cycleFinder = new RelationshipCycleFinder();
                    // A fresh finder holds all stored relationships plus a hypothetical link from
                    // the current record to the candidate, and InCycle is asked about the
                    // candidate with that link in place.
                    cycleFinder.ClearRelationships();
                    cycleFinder.AddRelationships(all_relationships.ToList());
                    cycleFinder.AddRelationship(new Relationship { ParentId = current.Id, ChildId = measurement.Id });

                    // The inner test requires the candidate to have a measurement with the same
                    // conversion unit and sub-unit as the current one and to be outside any
                    // reported cycle.
                    if (measurement.Measurement.IsNotNull() &&
                        measurement.Measurement.Unit.ConversionUnitId == current.Measurement.Unit.ConversionUnitId &&
                        measurement.Measurement.SubUnit == current.Measurement.SubUnit &&
                        !cycleFinder.InCycle(measurement.Id))
                    {
                        // Example: with the current record on channel 2, the restricted list keeps
                        // only candidates whose channel Number is 2, while the general list keeps
                        // every candidate that passed.
                        if (restrict_to_first_channel)
                        {
                            if (measurement.Channel.Number == current.Channel.Number)
                                return true;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }

                return false;
            });
        }

        /// <summary>
        /// One input slot of the current record: its display name, the option list to pick from,
        /// and the selected child, which is stored as the relationship's ChildId.
        /// </summary>
        public class RelationshipAssociation
        {
            private IStore editStore;
            private ViewModel availableChildren;
            private string associationInputName;
            private MeasurementRecordView emptyRecord;
            private MeasurementRecordView parentRecordView;
            private Relationship relationship;
            private IValidationEngine validationEngine;
            private Guid selectedId = Guid.Empty;

            public RelationshipAssociation(ViewModel availableChildren, Relationship relationship,
                MeasurementRecordView parent, MeasurementRecordView emptyRecord, IStore editStore, Guid selectedId, IValidationEngine validationEngine)
            {
                this.editStore = editStore;
                this.parentRecordView = parent;
                // Order is zero-based, so Order 0 is shown as the translated word followed by 1.
                this.associationInputName = "Input".Translate() + " " + (relationship.Order + 1);
                this.availableChildren = availableChildren;
                this.emptyRecord = emptyRecord;
                this.relationship = relationship;
                this.selectedId = selectedId;
                this.validationEngine = validationEngine;
            }

            public string AssociationInputName { get { return associationInputName; } }

            public ViewModel AvailableChildrenAssociations { get { return availableChildren; } }

            /// <summary>
            /// Guid.Empty is reported as the placeholder's Id so the list shows the empty entry;
            /// from then on selectedId holds that Id.
            /// </summary>
            public Guid Selected
            {
                get
                {
                    if (selectedId == Guid.Empty)
                        selectedId = emptyRecord.Id;

                    return selectedId;
                }
                set
                {
                    // Picking the placeholder deletes the relationship; any other pick sets parent
                    // and child on the same Relationship object, then updates it if the store
                    // already holds it, else adds it.
                    selectedId = value;

                    if (selectedId.Equals(emptyRecord.Id))
                    {
                        DeleteAssociation(relationship);
                    }
                    else
                    {
                        relationship.ParentId = parentRecordView.Id;
                        relationship.ChildId = selectedId;

                        if (editStore.Single(relationship).IsNotNull())
                            UpdateAssociation(relationship);
                        else
                            AddAssociation(relationship);
                    }
                }
            }

            /// <summary>
            /// Deletes only when the store returns an existing record, then validates the parent
            /// measurement again; any exception in either step ends in the failure notice instead
            /// of propagating.
            /// </summary>
            private void DeleteAssociation(Record record)
            {
                var existing = editStore.Single(record);

                if (existing.IsNotNull())
                {
                    try
                    {
                        editStore.Delete(record);
                        validationEngine.Validate(parentRecordView.Measurement);

                        UI.Update(() =>
                        {
                            UI.Notifier.Notify = "Removed Association";
                        });
                    }
                    catch (Exception)
                    {
                        UI.Update(() =>
                        {
                            UI.Notifier.Notify = "Removed Association Failed";
                        });
                    }
                }
            }

            /// <summary>
            /// Adds synchronously and validates the parent measurement; any exception in either
            /// step is turned into a failure notice.
            /// </summary>
            private void AddAssociation(Record record)
            {
                try
                {
                    editStore.Add(record);
                    validationEngine.Validate(parentRecordView.Measurement);

                    UI.Update(() =>
                    {
                        UI.Notifier.Notify = "Add Association Succeeded";
                    });
                }
                catch (Exception)
                {
                    UI.Update(() =>
                    {
                        UI.Notifier.Notify = "Add Association Failed";
                    });
                }
            }

            private void UpdateAssociation(Record record)
            {
                // The update runs inside a store transaction, and the success notice is posted to
                // the UI afterwards; OnException posts the failure notice instead.
                var task = editStore.BeginTransaction(s =>
                    s.Update(record)).UIUpdate(() =>
                        {
                            UI.Notifier.Notify = "Added Association";
                        });

                task.OnException(() =>
                    UI.Update(() => {
                        UI.Notifier.Notify = "Add Association Failed";
                }));
            }
        }

        /// <summary>
        /// Handler for the store's NewDatabase event: restarts on the UI thread, passing exceptions
        /// to ActionExceptionHandler with this class and method name.
        /// </summary>
        private void RestartUI()
        {
            UI.Update(() =>
            {
                ActionExceptionHandler.HandleException(() =>
                {
                    base.Restart();
                }, "AssociationRelationshipsViewModel", "RestartUI");
            });
        }

        /// <summary>
        /// Handler for added, deleted and updated store records; the records themselves are ignored
        /// and only bound properties are refreshed.
        /// </summary>
        private void NotifyEquation(IEnumerable<Record> record)
        {
            ActionExceptionHandler.HandleException(() => UpdateNotification(), "AssociationRelationshipsViewModel", "NotifyEquation");
        }

        /// <summary>
        /// Raises change notifications for these property names on the UI thread so bindings read
        /// them again.
        /// </summary>
        private void UpdateNotification()
        {
            UI.Update(() =>
            {
                Notify("CompositeEquation");
                Notify("ConfigurableAssociations");
                Notify("AvailableAssociations");
                Notify("CurrentMeasurementRecordView");
            });

        }

        /// <summary>
        /// Returns the first loaded relationship matching type, parent Id and Order, or null;
        /// all_relationships must be assigned beforehand.
        /// </summary>
        private Relationship GetRelationshipExisting(int relationshipOrder, Record relationshipParent, RelationshipTypes relationshipType)
        {
            return all_relationships.FirstOrDefault(rel => {
                return rel.RelationshipType == relationshipType &&
                    rel.ParentId == relationshipParent.Id &&
                    rel.Order == relationshipOrder;
            });
        }
    }
}
