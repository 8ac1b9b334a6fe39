using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Communications.CommandEventArg;
using Normevex.Core.CommunicationDevice.DeviceSelector;
using Normevex.Core.Domain;
using Normevex.Core.Events;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Client.ViewModels
{
	/// <summary>
	/// Provides the template editor's commands: duplicating and filtering branches, reading device
	/// event lists and running the mainboard test. Its other commands erase event lists and dump a
	/// configuration file. Duplicate and FilterToSelected both take the branch of the grid's
	/// current record and pass it to FilterViewModels, which narrows every layout holding a
	/// matching type. RetrieveDebugList reads events from each numbered module of the device store.
	/// It converts them to EventView records and trims the event view store, and the debug list
	/// command adds the result there on a background task.
	/// </summary>
	public class TemplateApplication : NormevexApplication
	{
		public ICommand FilterToSelected { get; set; } 
		public ICommand Duplicate { get; set; }
		public ICommand ClearFilter { get; set; }
		public ICommand GetDebugList { get; set; }
		public ICommand StartMfgTest { get; set; }
		public ICommand EraseEventLists { get; set; }
		public ICommand OpenInMemory { get; set; }
		/// <summary>
		/// Adds a record to the editor shown, made from that editor's default record.
		/// </summary>
		public ICommand Add { get; set; }
		public bool NewOnly { get; set; }

		public TemplateApplication(string[] resources, IDeviceSelector deviceSelector, IEnumerable<ViewModel> viewModels, IStore store, 
			IStore templateStore, PaneLayoutViewModel addableRelationshipViewModel, IValidationEngine validationEngine)
			: base(resources, deviceSelector, viewModels, null, store, templateStore, addableRelationshipViewModel, validationEngine, null)
		{
			// Every command's can-execute predicate returns true, so each button stays enabled;
			// each handler checks its own conditions, such as a connection or a current grid item.
			GetDebugList = new DelegateCommand<string>(s => true, ExecuteGetDebugList);
			StartMfgTest = new DelegateCommand<string>(s => true, ExecuteStartMfgTest);
			EraseEventLists = new DelegateCommand<string>(s => true, ExecuteEraseEventLists);
			OpenInMemory = new DelegateCommand<string>(s => true, ExecuteOpenInMemory);
			Duplicate = new DelegateCommand<string>(s => true, ExecuteDuplicateBranch);
			ClearFilter = new DelegateCommand<string>(s => true, ExecuteClearFilter);
			FilterToSelected = new DelegateCommand<string>(s => true, ExecuteFilterToSelected);
			Add = new DelegateCommand<string>(s => true, ExecuteAdd);
			NewOnly = false;
		}

		private void ExecuteGetDebugList(string nothing)
		{
			// The device reads run on a task, and the new events are added to the event view store
			// in one AddMany call.
			Task.Factory.StartAction(()=> 
			Helpers.All.AllStores[Stores.EventViewStore].AddMany(RetrieveDebugList()), "");
		}

		/// <summary>
		/// Collects new events from every module whose Number is at least 1. A module whose read or
		/// conversion throws is logged and skipped, so the other modules still contribute.
		/// </summary>
		public static IEnumerable<Record> RetrieveDebugList()
		{
			List<Record> newEvents = new List<Record>();
			
			uint seqNum;
			List<EventView> events;			
			Converter<Record, EventView> convert;
			foreach (ModuleInformation module in Helpers.All.AllStores[Stores.DeviceStore].All(new ModuleInformation()))
			{
				convert = null;
				if (module.Number >= 1)
				{
					try
					{
						seqNum = 0;
						// The request carries one Event with a fresh Id and sequence number 0.
						var returnEvents = DeviceSelector.Selector.ActiveDevice.Get(Resource.Events, module.Number, new List<Record>() { new Event() { Id = Guid.NewGuid(), SequenceNumber = seqNum } });
						// Each event is copied into an EventView tagged with the module's display
						// number. Its AssetPath joins Data1 and Data2, so 4 and 7 give "4, 7".
						convert = e =>
						{
							var eventView = new EventView();
							eventView.UpdateProperties(e);
							eventView.EventTypeId = (e as Event).EventTypeId;
							eventView.EventType = Resource.Events;
							eventView.Slot = module.NumberUI.ToString();
							eventView.AssetPath = (e as Event).Data1 + ", " + (e as Event).Data2;

							return eventView;
						};
						// If the device returns no events, the Max below throws, the catch logs
						// it, and that module adds nothing.
						events = returnEvents.ConvertAll(convert);

						//seqNum here is last retrieved sequence number nothing more
						//next batch should start after last retrieved sequence number
						seqNum = events.Max(e => e.SequenceNumber);

						// The snapshot is taken before trimming, and it is also used below to drop
						// events whose Id is already held, so repeated runs add only unseen
						// events.
						var existing = Helpers.All.AllStores[Stores.EventViewStore].All(new EventView()).ToList();
						// Limit the event history to 5000
						if (existing.Count > 5000)
						{
							// Once more than 5000 are held, the oldest (lowest sequence numbers)
							// beyond 5000 are removed.
							Helpers.All.AllStores[Stores.EventViewStore].DeleteMany(existing.OrderBy(e => e.SequenceNumber).Take(existing.Count - 5000).ToList());
						}
						newEvents.AddRange(events.Where(e => existing.Any(x => x.Id == e.Id).Not()));

					}
					catch (Exception ex)
					{
						ex.Log("Failed to get debug list");
					}
				}
			}

			return newEvents;
		}

		private void ExecuteEraseEventLists(string nothing)
		{
			// Nothing happens when no device is connected; a failed erase is logged and shown in
			// the notifier.
			if (DeviceSelector.IsConnected)
			{
				try
				{
					DeviceSelector.ActiveDevice.Set(Resource.Eventlists);
				}
				catch (Exception ex)
				{
					Log.AtError(ex.Message);
					UI.Notifier.Notify = "Failed to erase event lists";
				}
			}

		}

		public void ExecuteOpenInMemory(string nothing)
		{
			// Nothing is done unless the dialog returns a file name.
			var fileName = UI.ShowOpenDialog("NormevexFileFormat", "OpenSetpointNormevexFile", true);

			if (fileName != string.Empty)
			{
				var window = UI.Busy(true);
				Task.Factory.StartNew(() => 
					{
						try
						{
							// The file is validated, and then its records are read from the same
							// stream. They are pretty-printed into output.txt, a relative path, so
							// it lands in the process's working directory.
							using (var inputFile = File.Open(fileName, FileMode.Open, FileAccess.Read))
							{
								var metFile = new MetFile(MetFileType.MetFile);
								metFile.Validate(inputFile, false);

								using (var outFile = new StreamWriter(File.Create("output.txt")))
								{
									string data = inputFile.ToObjects<Record>().PrettyPrint();
									outFile.Write(data);
								}
							}
							UI.Notifier.Notify = "Configuration Opened";
						}
						catch (Exception ex)
						{ 
							ex.Log(ex.Message);
							UI.Notifier.Notify = "Failed to open file";
							UI.NotBusy(window, true);
						}
					}).UIUpdate(
				() =>
					{
						UI.NotBusy(window, true);
					});
			}
		}

		/// <summary>
		/// Starts the mainboard test, fetches its results and shows every failing test in one
		/// message box.
		/// </summary>
		private void ExecuteStartMfgTest(string nothing)
		{
			if (DeviceSelector.IsConnected)
			{
				try
				{
					DeviceSelector.ActiveDevice.Set(Resource.MainboardTest);
					List<Record> testResults = null;
					try
					{
						// The fetch runs through On with the values 40 and 2000; if a device-busy
						// fault still escapes, a timeout message is shown and the method returns
						// without results.
						40.On<FaultException<DeviceBusyException>>(2000, () =>
						{
							testResults = DeviceSelector.ActiveDevice.Get(Resource.MainboardTest);
						});
					}
					catch (FaultException<DeviceBusyException>)
					{
						MessageBox.Show("Did not get Mfg results in allotted time.");
						return;
					}
				
					string result = string.Empty;
					foreach (Record record in testResults)
					{
						// Each record's uint properties become test names mapped to raw results,
						// which GetFailed turns into enum values.
						var testResultProperties = record.GetPropertiesOfType<uint>();

						if (record is ISlotChannel)
						{
							foreach (var testName in testResultProperties.Keys)
							{
								if (testResultProperties[testName].GetFailed(typeof(AutomatedTestResultChannel)).Equals(AutomatedTestResultChannel.NoError).Not())
								{
									// Channel and slot numbers are shown one higher than stored,
									// so channel 0 in slot 2 appears as "Channel: 1" and "Slot:
									// 3".
									result = result.AppendAfter("Channel: ")
											.AppendAfter(((record as ISlotChannel).ChannelNumber + 1).ToString())
											.SpaceAfter()
											.SpaceAfter();

									result = result.AppendAfter("Slot: ")
										.AppendAfter(((record as ISlotChannel).SlotNumber + 1).ToString())
										.SpaceAfter()
										.SpaceAfter();

									result = result.AppendAfter("Test Name: ")
										.AppendAfter(testName.Translate())
										.SpaceAfter()
										.SpaceAfter();

									result = result.AppendAfter("Result: ")
										.AppendAfter(testResultProperties[testName].GetFailed(typeof(AutomatedTestResultChannel)).Name().Translate())
										.AppendAfter(Environment.NewLine);
								}
							}

							// The continue stops a channel record from also being checked as a
							// rack record.
							continue;
						}

						if (record is ModuleMfgTestResults)
						{
							foreach (var testName in testResultProperties.Keys)
							{
								// For rack results, only Fail is reported; every other value
								// counts as a pass.
								if (testResultProperties[testName].GetFailed(typeof(AutomatedTestResultRack)).Equals(AutomatedTestResultRack.Fail))
								{
									result = result.AppendAfter("Slot: ")
										.AppendAfter(((record as ModuleMfgTestResults).SlotNumber + 1).ToString())
										.SpaceAfter()
										.SpaceAfter();

									result = result.AppendAfter("Test Name: ")
										.AppendAfter(testName.Translate())
										.SpaceAfter()
										.SpaceAfter();

									result = result.AppendAfter("Result: ")
										.AppendAfter(testResultProperties[testName].GetFailed(typeof(AutomatedTestResultRack)).Name().Translate())
										.AppendAfter(Environment.NewLine);
								}
							}
						}
					}
					// When no test failed, the string is still empty and the box shows no text.
					MessageBox.Show(result);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Unexpected Exception: ".AppendAfter(ex.Message));
					Log.AtError(ex.Message);
				}
			}
		}

		private void ExecuteClearFilter(string nothing)
		{
			// Every layout's grids lose their filter and are deactivated.
			foreach (ViewModel viewModel in ViewModels)
			{
				if (viewModel is LayoutViewModel)
				{
					var moduleLayout = viewModel as LayoutViewModel;

					foreach (ViewModel view in moduleLayout.Layouts)
					{
						view.SetWhere(r => true);
						view.Active = false;
					}

					// The editor shown loads all its records again.
					if (moduleLayout.Active)
					{
						moduleLayout.Active = false;
						moduleLayout.Active = true;
					}
				}
			}
		}

		private void ExecuteDuplicateBranch(string nothing)
		{
			if (UI.CurrentGridItem != null)
			{
				var current = (Record)UI.CurrentGridItem;

				var branch = store.RetrieveRowBranch(current);
				// The originals are cloned and given new Ids, so they stay unchanged in the store.
				branch = Record.ReassignIds(branch.Select(r => r.Clone<Record>()), false);

				foreach (var record in branch)
				{
					if (record.HasProperty("Name"))
					{ 
						// A record named "Pump" becomes "PumpCopy".
						record.SetProperty("Name", record.Value<string>("Name") + "Copy");
					}
				}

				store.AddMany(branch);

				// Once added, the copies are filtered to, so the user sees only the new branch.
				FilterViewModels(branch);
			}
		}

		/// <summary>
		/// The editor of the catalogue that is shown adds a copy of its default record (a new
		/// record of its type where it has none) after its rows; the record reaches the store at
		/// the user's first edit of it. An editor of record views stores copies of the records its
		/// default holds, and their row arrives from the store.
		/// </summary>
		private void ExecuteAdd(string nothing)
		{
			// When the selected view is not a LayoutViewModel, or it has no selected editor, the
			// command does nothing.
			var editors = SelectedView as LayoutViewModel;
			if (editors != null && editors.Selected != null)
			{
				editors.Selected.AddHidden();
			}
		}

		private void ExecuteFilterToSelected(string nothing)
		{
			if (UI.CurrentGridItem != null)
			{
				var current = (Record)UI.CurrentGridItem;

				var branch = store.RetrieveRowBranch(current);

				FilterViewModels(branch);
			}
		}

		private void FilterViewModels(IEnumerable<Record> records)
		{
			foreach (ViewModel viewModel in ViewModels)
			{
				if (viewModel is LayoutViewModel)
				{
					var moduleLayout = viewModel as LayoutViewModel;

					foreach (ViewModel view in moduleLayout.Layouts)
					{
						if (view.Query != null)
						{

							// Only layouts whose query type, or the type it derives from, appears
							// in the branch are narrowed. The others keep their current filter.
							// An editor of record views is narrowed when the records hold one that
							// a row of it stands for (that has the row's Id).
							if (records.Any(r => r.GetType() == view.Query.GetType() || r.GetType() == view.Query.Query.DerivedFrom)
								|| (view.Query is RecordView && ((RecordView)view.Query).Build(store).Any(v => records.Any(r => r.Id == v.Id))))
							{
								// Each narrowed grid is deactivated, given a filter that keeps
								// rows whose Id is in the records, and then reactivated so it
								// reloads under that filter.
								view.Active = false;
								view.SetWhere(r => records.Any(rec => rec.Id == r.Id));
								view.Active = true;
							}
						}
					}
				}

			}
		}


	}

	public static class TestExtensions
	{
		/// <summary>
		/// Maps a raw test value to the enum named by testType. For channels, 1 gives DClevelIsOut,
		/// 2 ACNoiselevelTooHigh, 3 BothDCAndACErrors and any other value NoError. For racks, 1
		/// gives Fail and any other value Pass. Any other testType returns the rack Fail.
		/// </summary>
		public static Enum GetFailed(this uint result, Type testType)
		{
			AutomatedTestResultChannel channelResult = AutomatedTestResultChannel.NoError;
			AutomatedTestResultRack rackResult = AutomatedTestResultRack.Pass;
			if (testType == typeof(AutomatedTestResultChannel))
			{
				if (result == 2)
				{
					channelResult = AutomatedTestResultChannel.ACNoiselevelTooHigh;
				}
				else if (result == 3)
				{
					channelResult = AutomatedTestResultChannel.BothDCAndACErrors;
				}
				else if (result == 1)
				{
					channelResult = AutomatedTestResultChannel.DClevelIsOut;
				}

				return channelResult;
			}
			else if (testType == typeof(AutomatedTestResultRack))
			{
				if (result == 1)
				{
					rackResult = AutomatedTestResultRack.Fail;
				}

				return rackResult;
			}

			return AutomatedTestResultRack.Fail;
		}
	}
}
