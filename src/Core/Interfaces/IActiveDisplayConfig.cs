using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Model;

namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// The configuration that the at-a-glance displays show: the machine trains and the racks,
    /// kept up to date with the configuration store, and the latest data for its records.
    /// </summary>
    public interface IActiveDisplayConfig
    {
        /// <summary>
        /// Raised each time the configuration has been read again from its store.
        /// </summary>
        event Action ConfigurationLoaded;

        /// <summary>
        /// Raised with the data handed to UpdateData, after it has been kept.
        /// </summary>
        event Action<IEnumerable<Data>> DataUpdated;

        bool IsConfigurationLoaded { get; }

        ObservableCollection<Record> Trains { get; }

        ObservableCollection<Record> Racks { get; }

        /// <summary>
        /// Keeps the newest data of each record, hands it to the train or rack of that Id (the Data
        /// that the at-a-glance screens show) and passes the data on to DataUpdated.
        /// </summary>
        void UpdateData(IEnumerable<Data> data);
    }
}
