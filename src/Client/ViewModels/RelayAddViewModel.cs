/*
 * Offers commands that each add one new block to the currently selected module, plus a list of
 * menu entries bound to seven of those commands. Every command uses the injected EnableAdds
 * predicate to decide whether it can run. When run, a command builds a block with a fresh Guid and
 * hands it to Add. Add inserts the block inside a store transaction, attaches the store and
 * validation engine, validates it, and reports success or failure while showing a busy cursor.
 */
using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace Normevex.Client.ViewModels
{
	public class RelayAddViewModel : ViewModel
	{
		/// <summary>
		/// Shared can-execute predicate for every command created in the constructor; it receives
		/// the command's Record parameter.
		/// </summary>
		Func<Record, Boolean> EnableAdds;
		/// <summary>
		/// Called each time a command executes, not at construction, so a new block attaches to
		/// whatever module is selected when the user clicks.
		/// </summary>
		Func<Record> Selected;
		IStore store;
		IValidationEngine engine;

		public ICommand ForAllInputBlock { get; set; }
		public ICommand ForAnyInputBlock { get; set; }
		public ICommand ForAnyXYPairInputBlock { get; set; }
		public ICommand ForAnyXYPairAlertAndDangerInputBlock { get; set; }
		public ICommand ForAnyXYPairDependentInputBlock { get; set; }
		public ICommand ChannelInputBlock { get; set; }
		public ICommand AllBlock { get; set; }
		public ICommand AnyBlock { get; set; }

		public RelayAddViewModel(IStore store, Func<Record, Boolean> enable_adds, Func<Record> selected, IValidationEngine engine)
		{
			this.engine = engine;
			this.store = store;
			EnableAdds = enable_adds;
			Selected = selected;
			// The lambda parameter is ignored and ModuleId reads Selected().Id, so Selected() must
			// return a non-null record whenever EnableAdds lets a command run.
			ChannelInputBlock = new DelegateCommand<Record>(EnableAdds, s => Add(new InputBlock { Id = Guid.NewGuid(), ModuleId = Selected().Id, InputType = BlockInput.Channel, Number = 0, SlotNumber = 2 }));
			// The Source blocks all start from Tag.TheRack and differ only in Operation, Dependent
			// and Severity.
			ForAllInputBlock = new DelegateCommand<Record>(EnableAdds, s => Add(new InputBlock { Id = Guid.NewGuid(), ModuleId = Selected().Id, InputType = BlockInput.Source, Source = Tag.TheRack, Operation = InputOperator.ForAll }));
			ForAnyInputBlock = new DelegateCommand<Record>(EnableAdds, s => Add(new InputBlock { Id = Guid.NewGuid(), ModuleId = Selected().Id, InputType = BlockInput.Source, Source = Tag.TheRack, Operation = InputOperator.ForAny }));
			ForAnyXYPairInputBlock = new DelegateCommand<Record>(EnableAdds, s => Add(new InputBlock { Id = Guid.NewGuid(), ModuleId = Selected().Id, InputType = BlockInput.Source, Source = Tag.TheRack, Operation = InputOperator.ForAnyXY, Dependent = false }));
			ForAnyXYPairAlertAndDangerInputBlock = new DelegateCommand<Record>(EnableAdds, s => Add(new InputBlock { Id = Guid.NewGuid(), ModuleId = Selected().Id, InputType = BlockInput.Source, Source = Tag.TheRack, Operation = InputOperator.ForAnyXYAlertDanger, Dependent = false, Severity = Severity.Off }));
			ForAnyXYPairDependentInputBlock = new DelegateCommand<Record>(EnableAdds, s => Add(new InputBlock { Id = Guid.NewGuid(), ModuleId = Selected().Id, InputType = BlockInput.Source, Source = Tag.TheRack, Operation = InputOperator.ForAnyXY, Dependent = true }));
			// Operator blocks combine other blocks: AllBlock uses AND and AnyBlock uses OR.
			AllBlock = new DelegateCommand<Record>(EnableAdds, s => Add(new OperatorBlock { Id = Guid.NewGuid(), ModuleId = Selected().Id, Operator = BlockOperator.AND }));
			AnyBlock = new DelegateCommand<Record>(EnableAdds, s => Add(new OperatorBlock { Id = Guid.NewGuid(), ModuleId = Selected().Id, Operator = BlockOperator.OR }));
			Active = true;
		}

		protected override void LoadData()
		{
			// Replaces the whole collection on each load; clicking an entry runs the command held
			// in its SelectAddableMeasurement.
			Items = new ObservableCollection<Record>
			{
				new HierarchicalRecordView{ Id = Guid.NewGuid(), SelectAddableMeasurement = ChannelInputBlock, Name = "Channel".Translate(), ToolTip = ""},
				new HierarchicalRecordView{ SelectAddableMeasurement = ForAllInputBlock, Name = "ForAll".Translate(), ToolTip = ""},
				new HierarchicalRecordView{ SelectAddableMeasurement = ForAnyInputBlock, Name = "ForAny".Translate(), ToolTip = ""},
				new HierarchicalRecordView{ SelectAddableMeasurement = ForAnyXYPairInputBlock, Name = "ForAnyXY".Translate(), ToolTip = ""},
				new HierarchicalRecordView{ SelectAddableMeasurement = ForAnyXYPairDependentInputBlock, Name = "ForAnyXYDependent".Translate(), ToolTip = ""},
				new HierarchicalRecordView{ SelectAddableMeasurement = AllBlock, Name = "And".Translate(), ToolTip = ""},
				new HierarchicalRecordView{ SelectAddableMeasurement = AnyBlock, Name = "Or".Translate(), ToolTip = ""},
			};
			// Raises the change for the new collection instance so bindings pick it up.
			Change("Items");
		}

		protected override void ClearData()
		{
		}

		void Add(Record record)
		{
			// The busy handle is kept so the last UIUpdate in the chain can release it, whether
			// the add succeeded or failed.
			IDisposable window = UI.Busy(waitCursor: true);
			store.BeginTransaction(s =>
			{
				s.Add(record);
				// These properties are set after s.Add, and the engine is attached before Validate
				// runs on the record.
				record.Store = store;
				record.UseActiveRecord = true;
				record.Engine = engine;
				engine.Validate(record);
			})
			.UIUpdate(() => UI.Notifier.Notify = "Added")
			.OnException(() => UI.Update(() => UI.Notifier.Notify = "Add Failed"))
			.UIUpdate(() => UI.NotBusy(window, waitCursor: true));
		}

		/// <summary>
		/// Callers run this when the selection or the EnableAdds result may have changed, so bound
		/// controls ask the commands again whether they can execute.
		/// </summary>
		public void NotifyChangeCommands()
		{
			(ForAnyInputBlock as IChange).Changed();
			(ForAllInputBlock as IChange).Changed();
			(ForAnyXYPairInputBlock as IChange).Changed();
			(ForAnyXYPairDependentInputBlock as IChange).Changed();
			(ChannelInputBlock as IChange).Changed();
			(AllBlock as IChange).Changed();
			(AnyBlock as IChange).Changed();
			Notify("Active");
		}
	}
}
