/*
 * Shows the store's modules as Items and keeps an editable set of the selected module's logic
 * records in EditItems. Changing Selected clears EditItems, loads that module's branch in the
 * background and fills EditItems with its blocks, relays and links. Adding or removing entries in
 * EditItems adds them to the store or deletes them there, with validation rerun when the change
 * calls for it. Moves of input and operator blocks are queued and written in batches, and
 * store-side adds and deletes are mirrored back into EditItems. Each block also gets a help
 * command that opens a truth table matching its operator or input settings.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using Normevex.Client.Windows;
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using System.Linq;

namespace Normevex.Client.ViewModels
{
    /// <summary>
    /// Items, store, engine and the attach and detach change plumbing come from the ViewModel base;
    /// this class layers the module-scoped EditItems set on top of them.
    /// </summary>
    public class RelayViewModel : ViewModel<Module>
    {
        #region Data Members

        /// <summary>
        /// A second store, separate from the module store, that receives the template packages
        /// built in OnAdd.
        /// </summary>
        private IStore templates;
        /// <summary>
        /// One truth-table model is shared by every help command, and each command rebuilds its
        /// table just before showing the dialog.
        /// </summary>
        private TruthTableViewModel truthTableModel;
        /// <summary>
        /// The module whose logic is shown; it is also the record handed to Addable through
        /// SelectedRecord.
        /// </summary>
        private Record selected;
        /// <summary>
        /// The block picked in the diagram, which DeleteButton removes.
        /// </summary>
        private Record editSelected;
        /// <summary>
        /// Stays null while no module is selected and while a branch is loading.
        /// </summary>
        private ObservableCollection<Record> editItems;
        public const string BlockTemplate = "BlockTemplate";
        public RelayAddViewModel Addable { get; set; }
        public ICommand AddTemplate { get; set; }
        public ICommand DeleteButton { get; set; }
        /// <summary>
        /// Collects records whose position changed; WriteBlocks receives each batch.
        /// </summary>
        private DeferredExecute blockUpdate;

        /// <summary>
        /// Static, so after the first lookup in OnAdd every instance reuses the found type; if no
        /// type is named BlockTemplate, First throws inside the task and the failure notice is
        /// shown.
        /// </summary>
        private static RelationshipType relationShipType;

        #endregion

        #region Constructor

        /// <summary>
        /// The relays screen over the modules of the store. With editable, the logic can be added
        /// to (through Addable), deleted and saved as a template in the templates store; block
        /// moves are written to the store half a second after the last one.
        /// </summary>
        public RelayViewModel(string name, IStore store, IStore templates, IValidationEngine engine, bool editable)
            : base(name, store, false, engine, null)
        {
            this.templates = templates;
            truthTableModel = new TruthTableViewModel();
            blockUpdate = new DeferredExecute(WriteBlocks, 500);
            base.EnableAdds = editable;
            EnableEditsAndUpdates = editable;
            EnableDeletes = editable;
            if (editable)
            {
                // A callback is passed instead of the record, so Addable reads the current module
                // when it is used, not the module at construction.
                Addable = new RelayAddViewModel(store, EnableAdds, SelectedRecord, engine);
                // The application's add button reads the add menu of ViewModel, which this
                // screen's own Addable hides.
                base.Addable = Addable;
                // The block selected in the diagram leaves EditItems, and with it the store.
                DeleteButton = new DelegateCommand<string>(s => EditItems.IsNotNull() && EditItems.Contains(EditSelected), s => EditItems.Remove(EditSelected));
                // Enabled whenever at least one module exists; HasModules ignores the template
                // name.
                AddTemplate = new DelegateCommand<string>(HasModules, OnAdd);
            }
            // Both block types send their property changes to BlockChangeHandler, which decides
            // what is batched.
            RegisterChangeHandler(typeof(InputBlock), BlockChangeHandler);
            RegisterChangeHandler(typeof(OperatorBlock), BlockChangeHandler);
            // The view model listens to its own property changes; OnChange drives loading when
            // Selected or Items changes.
            PropertyChanged += OnChange;
        }

        private Record SelectedRecord()
        {
            return Selected;
        }

        private bool HasModules(string templateName)
        {
            return Items.Count > 0;
        }

        private void WriteBlocks(IEnumerable<Record> blocks)
        {
            // The batch is copied to a list before the transaction lambda runs.
            var list = blocks.ToList();
            store.BeginTransaction(s => s.UpdateMany(list));
        }

        #endregion

        #region Properties

        public Record Selected
        {
            get
            {
                return selected;
            }
            set
            {
                // A null selection is ignored while modules exist, so with three modules, setting
                // null keeps the old one; only Items_CollectionChanged, once Items is empty, gets
                // null through.
                if (value.IsNull() && Items.Count > 0)
                {
                    return;
                }

                Set(ref selected, value, () => Selected);
                // The add and delete commands depend on the selection, so they are told to
                // re-query.
                NotifyChangeCommands();
            }
        }

        public Record EditSelected
        {
            get
            {
                return editSelected;
            }
            set
            {
                Set(ref editSelected, value, () => EditSelected);
                NotifyChangeCommands();
            }
        }

        public ObservableCollection<Record> EditItems
        {
            get
            {
                return editItems;
            }
            set
            {
                Set(ref editItems, value, () => EditItems);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Called after the store transactions in OnEditItemsAdded and OnEditItemsDeleted.
        /// </summary>
        private void Revalidate()
        {
            if (EditItems.IsNotNull() && engine.IsNotNull())
            {
                // Runs off the UI thread over a snapshot list taken on the UI thread, which alone
                // changes EditItems, so later edits or a module switch do not disturb the
                // enumeration; each record's previous results are cleared first so stale errors
                // do not survive.
                Task.Factory.StartAction(() =>
                    {
                        var list = new List<Record>();
                        UI.Update(() => EditItems.IsNotNull().If(() => list.AddRange(EditItems)));
                        list.Each(r => r.Clear());
                        engine.Validate(list);
                    }

                );
                
            }
        }

        private bool BlockChangeHandler(Record record, PropertyChangedEventArgs args)
        {
           // Dragging a block raises X and then Y; both land in the same queue and go out as one
           // UpdateMany. Any other property flushes the queue and returns false.
           if (args.PropertyName == "X" || args.PropertyName == "Y" || args.PropertyName == "Location")
            {
                blockUpdate.Add(record);
                return true;       
            }

            blockUpdate.Flush();
            return false;
        }

        private bool EnableAdds(Record s)
        {
            if (Selected.IsNotNull() && EditItems.IsNotNull())
            {
                // Caps the logic at 20 non-link records: 19 blocks plus 5 links gives 19 < 20, so
                // adds stay on, while 20 blocks turns them off. The argument is ignored.
                return EditItems.Where(r => !(r is Relationship)).Count() < 20;
            }

            return false;
        }

        private void OnChange(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Selected"))
            {
                // A new selection loads its branch; a cleared one only empties EditItems.
                if (Selected != null)
                {
                    LoadEditData();
                    return;
                }

                ClearEditItems();
                return;
            }

            if (e.PropertyName.Equals("Items"))
            {
                // When a new Items collection arrives with no selection, its first module is
                // chosen and command states are re-queried.
                if (Selected.IsNull() && Items.IsNotNull() && Items.Count > 0)
                {
                    Selected = Items.First();
                    CommandManager.InvalidateRequerySuggested();
                }

                if (Items.IsNotNull())
                {
                    // The handler is added to each collection assigned to Items.
                    Items.CollectionChanged += Items_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// Pending moves are flushed and the old records are detached before EditItems is dropped,
        /// so their later changes reach neither the queue nor the store.
        /// </summary>
        private void ClearEditItems()
        {
            blockUpdate.Flush();
            if (EditItems.IsNotNull())
            {
                DetachChangeNotification(EditItems);
                EditItems = null;
            }
        }

        private void LoadEditData()
        {
            // EditItems is cleared at once and its records are detached, so the view does not show
            // the previous module's blocks while the branch loads and their changes are no longer
            // written to the store.
            UI.Update(() => ClearEditItems());

            // Captured now so the completion can tell whether the selection changed during the
            // load.
            var loading = Selected;
            Task.Factory.StartService(() => store.RetrieveBranch(loading))
                .UIUpdate(list =>
                {
                    // The selection is read again when the load finishes; if it is no longer the
                    // module whose branch was loaded, the loaded list is dropped.
                    var module = Selected as Module;
                    if (module.IsNotNull() && module == loading)
                    {
                        blockUpdate.Flush();
                        // Only InputBlock, OperatorBlock, Relay and Relationship records are kept
                        // (see IsEditable).
                        var blocks = list.Where(r => IsEditable(r)).ToList();

                        // Records are attached and the collection is built before the
                        // CollectionChanged handler is added, so the loaded records are not
                        // treated as new and written to the store again.
                        AttachAdditionalChangeNotification(blocks);

                        EditItems = new ObservableCollection<Record>(blocks);
                        EditItems.CollectionChanged += EditItems_CollectionChanged;
                        if (engine.IsNotNull())
                        {
                            // This first validation runs on the UI thread over the whole set,
                            // unlike the background Revalidate.
                            engine.Validate(EditItems);
                        }
                        NotifyChangeCommands();
                    }
                });
        }

        protected override void OnValidationChanges(IEnumerable<Guid> errors)
        {
            // Validation results are applied to the shown logic records as well as to the base
            // Items.
            OnValidationChanges(errors, EditItems);
            base.OnValidationChanges(errors);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Attaches each record in turn through the override below, so blocks also get their help
        /// commands.
        /// </summary>
        protected void AttachAdditionalChangeNotification(IEnumerable<Record> records)
        {
            foreach(var record in records) {
                AttachChangeNotification(record);
             }  
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // With no selection, the first module is chosen as soon as one exists; when the last
            // module goes, the selection is cleared.
            if (Selected.IsNull() && Items.Count > 0)
            {
                Selected = Items.FirstOrDefault();
                return;
            }

            if (Items.Count == 0)
            {
                Selected = null;
            }
        }

        /// <summary>
        /// The commands exist only on an editable screen, which is the only case where Addable is
        /// set.
        /// </summary>
        private void NotifyChangeCommands()
        {
            if (Addable != null)
            {
                Addable.NotifyChangeCommands();
                (DeleteButton as IChange).Changed();
            }

        }

        /// <summary>
        /// The field is set directly, so no PropertyChanged is raised and OnChange does not start a
        /// new load; Selected's guard against null is also bypassed.
        /// </summary>
        protected override void ClearData()
        {
            UI.Update(() =>
            {
                ClearEditItems();
                selected = null;
            });

            base.ClearData();
        }

        private void EditItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove reach the store; Replace, Move and Reset are ignored.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                OnEditItemsAdded(e.NewItems);
                return;
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                OnEditItemsDeleted(e.OldItems);
            }
        }

        private void OnEditItemsDeleted(IList removed)
        {
            // Records whose UseActiveRecord is false are not deleted from the store;
            // DeleteEditItems sets that flag before removing records the store has already
            // deleted, so they are not deleted twice.
            var items = removed.Cast<Record>().Where(r => r.UseActiveRecord);
            if (items.Count() > 0)
            {
                store.BeginTransaction(s =>
                 {
                     s.DeleteMany(items);
                     Revalidate();
                 })
                    .UIUpdate(() =>
                    {
                        UI.Notifier.Notify = "Deleted Logic Item";
                    });
            }
        }

        private void OnEditItemsAdded(IList items)
        {
            var added = new List<Record>();

            foreach (var item in items)
            {
                var record = item as Record;
                // Only records without UseActiveRecord are attached and written to the store; the
                // rest skip both.
                if (!record.UseActiveRecord)
                {
                    AttachChangeNotification(record);
                    added.Add(record);
                }
            }

            if (added.Count > 0)
            {
                // Validation is rerun only when the batch contains a link and an engine is
                // present; blocks alone do not trigger it.
                // A failed transaction fails this task too, so the failure notice is shown and
                // not the success one.
                var task = store.BeginTransaction(s => s.AddMany(added))
                    .ContinueWith(t =>
                    {
                        // Rethrows a failure of the add transaction.
                        t.GetAwaiter().GetResult();
                        added.Any(r => r is Relationship)
                            .And(() => engine.IsNotNull())
                            .If(() => Revalidate());
                    });

                task.UIUpdate(() =>
                {
                    UI.Notifier.Notify = "LinkAdded".Translate();
                });

                task.OnException(() =>
                {
                    UI.Update(() =>
                    {
                        UI.Notifier.Notify = "UpdateFailed".Translate();
                    });
                });
            }
        }

        protected override void AttachChangeNotification(Record record)
        {
            // A help command is created only while OpenBlockHelp is null, so attaching the same
            // block again keeps its command.
            var blockOpperator = record as OperatorBlock;

            if (blockOpperator.IsNotNull() && blockOpperator.OpenBlockHelp.IsNull())
            {
                blockOpperator.OpenBlockHelp = new DelegateCommand<string>(a => true,
                    a =>
                {
                    // Operators other than And and Or open no dialog.
                    if (blockOpperator.Operator == BlockOperator.And)
                    {
                        truthTableModel.BuildTable(TruthTableViewModel.AndOperatorBlockTableName);
                        UI.Update(() => UI.ShowDialog<TruthTableView>(truthTableModel));
                    }

                    if (blockOpperator.Operator == BlockOperator.Or)
                    {
                        truthTableModel.BuildTable(TruthTableViewModel.OrOperatorBlockTableName);
                        UI.Update(() => UI.ShowDialog<TruthTableView>(truthTableModel));
                    }

                });
            }


            var blockInput = record as InputBlock;
            if (blockInput.IsNotNull() && blockInput.OpenBlockHelp.IsNull())
            {
                blockInput.OpenBlockHelp = new DelegateCommand<string>(a => true,
                    a =>
                {
                    // The flags are tested in order and the first match shows its table; the
                    // Dependent AnyXYPair case is split by NotOKVotesTrue. For example,
                    // Node_Redundancy_and with AnyXYPair, Dependent true and NotOKVotesTrue false
                    // opens the NotOKNotVotingTrue table, and a combination matching no flag shows
                    // nothing.
                    Boolean ch_0_of_0 =
                      blockInput.InputType == BlockInput.Channel && blockInput.Operation.Name() == "All";


                    Boolean nr_channel_1_of_1 =
                      blockInput.InputType == BlockInput.Node_Redundancy_and &&
                      blockInput.Operation.Name() == "All";

                    Boolean nr_channel_0_of_1 =
                        blockInput.InputType == BlockInput.Node_Redundancy_and &&
                        blockInput.Operation.Name() == "Any";

                    Boolean nr_channel_pair_0_of_2 =
                        blockInput.InputType == BlockInput.Node_Redundancy_and &&
                        blockInput.Operation.Name() == "AnyXYPair" &&
                        !blockInput.Dependent;

                    Boolean nr_channel_pair_0_of_2_voting = blockInput.InputType == BlockInput.Node_Redundancy_and &&
                                                          blockInput.Operation.Name() == "AnyXYPair" &&
                                                          blockInput.Dependent;

                    Boolean nr_channel_pair_0_of_2_dangeralert = blockInput.InputType == BlockInput.Node_Redundancy_and &&
                        blockInput.Operation.Name() == "AnyXYPairAlertAndDanger3oo4";

                    if (ch_0_of_0)
                        {
                        truthTableModel.BuildTable(TruthTableViewModel.Channel);
                        UI.Update(() => UI.ShowDialog<TruthTableView>(truthTableModel));
                            return;
                        }

                    if (nr_channel_1_of_1)
                    {
                        truthTableModel.BuildTable(TruthTableViewModel.ForAll);
                        UI.Update(() => UI.ShowDialog<TruthTableView>(truthTableModel));
                        return;
                    }

                    if (nr_channel_0_of_1)
                        {
                        truthTableModel.BuildTable(TruthTableViewModel.ForAnyTableName);
                        UI.Update(() => UI.ShowDialog<TruthTableView>(truthTableModel));
                            return;
                        }

                    if (nr_channel_pair_0_of_2)
                    {
                        truthTableModel.BuildTable(TruthTableViewModel.AnyXYPairTableName);
                        UI.Update(() => UI.ShowDialog<TruthTableView>(truthTableModel));
                        return;
                    }

                    if (nr_channel_pair_0_of_2_voting && blockInput.NotOKVotesTrue)
                    {
                        truthTableModel.BuildTable(TruthTableViewModel.AnyXYPairDependent_NotOKVotingTrueTableName);
                        UI.Update(() => UI.ShowDialog<TruthTableView>(truthTableModel));
                        return;
                    }

                    if (nr_channel_pair_0_of_2_voting && !blockInput.NotOKVotesTrue)
                    {
                        truthTableModel.BuildTable(TruthTableViewModel.AnyXYPairDependent_NotOKNotVotingTrueTableName); 
                        UI.Update(() => UI.ShowDialog<TruthTableView>(truthTableModel));
                        return;
                    }

                    if (nr_channel_pair_0_of_2_dangeralert)
                    {
                        truthTableModel.BuildTable(TruthTableViewModel.AnyXYPairAlertAndDanger3oo4TableName);
                        UI.Update(() => UI.ShowDialog<TruthTableView>(truthTableModel));
                    }

                   

                });
            }
            // Base attachment runs for every record, after any help command is set.
            base.AttachChangeNotification(record);
        }

        protected override void OnDeleted(IEnumerable<Record> deletes)
        {
            DeleteEditItems(deletes);

            base.OnDeleted(deletes);
        }

        /// <summary>
        /// Mirrors store deletes into EditItems on the UI thread, matching by Id. Each record is
        /// first dropped from the move queue so that no queued write is left for it. Exceptions are
        /// logged, not rethrown.
        /// </summary>
        private void DeleteEditItems(IEnumerable<Record> deletes)
        {
            UI.Update(() =>
            {
                try
                {
                    foreach (var record in deletes)
                    {
                        if (EditItems.IsNotNull())
                        {
                            blockUpdate.Remove(record);
                            var item = EditItems.FirstOrDefault(r => record.Id == r.Id);
                            if (item.IsNotNull())
                            {
                                DetachChangeNotification(item);
                                // Cleared before Remove so that OnEditItemsDeleted, raised by the
                                // removal, skips the store delete.
                                item.UseActiveRecord = false;
                                EditItems.Remove(item);
                            }
                        }
                    }

                    NotifyChangeCommands();
                }
                catch (System.Exception ex)
                {
                    Log.AtError(ex.Message);
                }
            });
        }

        /// <summary>
        /// Packages every module in Items (not the shown logic) into the templates store under a
        /// new BlockPackaged template, with one PackagedBlock link from the template to each
        /// record.
        /// </summary>
        public void OnAdd(string templateName)
        {
            // Items is copied before the background task runs.
            var records = Items.ToList();
            var relationships = new List<Relationship>();

            var template = new Template()
            {
                Id = Guid.NewGuid(),
                Name = templateName,
                Category = TemplateCategory.BlockPackaged
            };

            records.Each(r => relationships.Add(new Relationship()
            {
                Id = Guid.NewGuid(),
                ParentId = template.Id,
                ChildId = r.Id,
                RelationshipType = RelationshipTypes.PackagedBlock
            }));

            // A failure leaves the task failed, so the failure notice is shown and not the success
            // one.
            Task.Factory.StartNew(() =>
            {
                if (relationShipType.IsNull())
                {
                    // Looked up on the first call, inside the background task.
                    relationShipType = templates.All(new RelationshipType()).First(r => r.Name == BlockTemplate);
                }

                relationships.Each(r => r.TypeId = relationShipType.Id);
                // Everything goes in one AddMany call: the records, then the template, then the
                // links.
                templates.AddMany(records.Append<Record>(template).Append<Record>(relationships));
            }).UIUpdate(() =>
            {
                UI.Notifier.Notify = "Relay Template Added";
            }).OnException(() => UI.Update(() => UI.Notifier.Notify = "UpdateFailed".Translate()));
        }

        protected override void OnAdded(IEnumerable<Record> added)
        {
            foreach (var record in added)
            {
                // A stored record joins EditItems only while a module is shown and the record's
                // type is editable; records already present by Id, such as those this screen just
                // added, are skipped.
                if (Selected.IsNotNull() && EditItems != null && IsEditable(record))
                {
                    if (!EditItems.Any(r => r.Id == record.Id))
                    {
                        AttachChangeNotification(record);
                        // Attachment runs on the calling thread, and only the collection change is
                        // sent to the UI thread.
                        UI.Update(() => EditItems.Add(record));
                    }
                }
            }

            UI.Update(() => NotifyChangeCommands());
            base.OnAdded(added);
        }

        private bool IsEditable(Record r)
        {
            return r is InputBlock || r is OperatorBlock || r is Relay || r is Relationship;
        }

        /// <summary>
        /// Does nothing on this screen.
        /// </summary>
        public override void AddHidden()
        {
        }

        #endregion
    }
}
