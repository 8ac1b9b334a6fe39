/*
 * Builds one menu row per addable measurement type that passes the filter, reading the types from
 * the Post store in All.AllStores. Each row's command is enabled only while the current grid item
 * resolves to a channel. When a row is chosen, a new measurement of that row's type is added to
 * that channel in a store transaction and then validated. The channel is looked up again when the
 * command runs, not kept from load time.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Normevex.Core.Client.Helpers;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The add menu of the measurement screens: one row for each addable measurement type of the
    /// templates (the Post store) that the filter passes. Choosing a row adds a measurement of
    /// that type to the channel of the row chosen in the grid.
    /// </summary>
    public class HierarchicalViewModel : ViewModel
    {
        private readonly IStore store;
        private readonly IValidationEngine engine;
        private readonly Func<Record, bool> where;

        public HierarchicalViewModel(IStore store, IValidationEngine engine, string name, Func<Record, bool> where)
        {
            NameId = name;
            this.store = store;
            this.engine = engine;
            // A null filter passes every type.
            this.where = where ?? (r => true);
            Active = true;
        }

        protected override void LoadData()
        {
            IStore templates;
            // Without a Post store registered in All.AllStores, the menu is empty instead of
            // failing.
            var types = All.AllStores.TryGetValue(Stores.Post, out templates)
                ? templates.All(new MeasurementType()).Where(t => t.IsAddable && where(t)).ToList()
                : Enumerable.Empty<MeasurementType>().ToList();
            var rows = new ObservableCollection<Record>();
            foreach (var type in types)
            {
                rows.Add(new HierarchicalRecordView
                {
                    Id = Guid.NewGuid(),
                    Name = type.Name,
                    EncapsulatedRecord = type,
                    SelectAddableMeasurement = new DelegateCommand<Record>(HasChosenChannel, AddMeasurement)
                });
            }
            Items = rows;
            Change("Items");
        }

        protected override void ClearData()
        {
        }

        /// <summary>
        /// The grid item resolves in this order: a measurement view gives its channel, then a
        /// channel view gives its channel, then a Channel itself; anything else gives null.
        /// </summary>
        private static Channel ChosenChannel()
        {
            var item = UI.CurrentGridItem;
            var measurement = item as MeasurementRecordView;
            if (measurement != null)
            {
                return measurement.Channel;
            }
            var channel = item as ChannelRecordView;
            return channel != null ? channel.Channel : item as Channel;
        }

        private bool HasChosenChannel(Record row)
        {
            return ChosenChannel() != null;
        }

        private void AddMeasurement(Record row)
        {
            var view = row as HierarchicalRecordView;
            var type = view == null ? null : view.EncapsulatedRecord as MeasurementType;
            var channel = ChosenChannel();
            // When the row carries no type or the grid no longer resolves to a channel, nothing is
            // added.
            if (type == null || channel == null)
            {
                return;
            }
            var measurement = new Measurement
            {
                Id = Guid.NewGuid(),
                TypeId = type.Id,
                TemplateId = type.Id,
                ChannelId = channel.Id,
                Index = store.All(new Measurement()).Where(m => m.ChannelId == channel.Id && m.Index != 99).Select(m => m.Index + 1).DefaultIfEmpty(0).Max()
            };
            // The measurement is added before it gets the engine, and it is validated only when an
            // engine exists.
            store.BeginTransaction(s =>
            {
                s.Add(measurement);
                measurement.Engine = engine;
                if (engine != null)
                {
                    engine.Validate(measurement);
                }
            }).UIUpdate(Added);
        }

        private void Added()
        {
            if (UI.Notifier != null)
            {
                UI.Notifier.Notify = "Added";
            }
        }
    }
}
