/*
 * Shows live data values and writes the user's edits back to the device. At construction the model
 * subscribes to the data service, and once its items load it applies a full snapshot. Incoming
 * data is matched to rows by Id on the UI thread, and records without a matching row are skipped.
 * When a row is edited, its Value and Status go to the active device as a one-record Data stream
 * for that row's slot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice.DeviceSelector;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Events;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Client.ViewModels
{
	public class DataViewModel : ViewModel<DataView>
	{
		private IDataService dataService;

		public DataViewModel(string name, IDataService dataService, IStore store)
			: base(name, store)
		{
			this.dataService = dataService;

			RegisterChangeHandler(typeof(DataView), OnDataViewChange);

			// Subscribing here, before items load, means updates can arrive while Items is still
			// empty; those updates match no row and are ignored.
			dataService.Subscribe(GetData, Guid.Empty);
		}

		protected override void OnItemsLoaded()
		{
			GetData(dataService.Snapshot());
		}

		private void GetData(IEnumerable<Data> data)
		{
			// The update is run through UI.Update at Normal dispatcher priority, because Items
			// belongs to the UI.
			UI.Update(() =>
			{
				foreach (Data item in data)
				{
					var record = Items.FirstOrDefault(r => r.Id == item.Id);
					if (record.IsNotNull())
					{
						(record as DataView).Data.UpdateProperties(item);
					}
				}
					
			}, priority:DispatcherPriority.Normal);
		}

		private bool OnDataViewChange(Record record, PropertyChangedEventArgs args)
		{
			var device = DeviceSelector.Selector.ActiveDevice;
			var dataView = record as DataView;

			// With no active device, the edit stays local and nothing is sent.
			if (device.IsNotNull() && dataView.IsNotNull())
			{
				// set dynamic normevex data
				var stream = new List<Record>
				{
					new Data { Id = record.Id, Value = dataView.Value, Status = dataView.Status }
				}.ToStream();

                device.SetStream(Resource.DATA, stream, dataView.Slot);
			}

			return true;
		}
    }
}
