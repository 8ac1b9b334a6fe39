using System;
using System.Collections.Generic;
using Normevex.Core.Domain.DataRecords;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The current measurement values of the active device, for the screens that show them.
    /// </summary>
    public interface IDataService
    {
        /// <summary>
        /// Calls the handler with the values that arrive from now on; with an empty id with all
        /// of them, otherwise only with the value of that id.
        /// </summary>
        void Subscribe(Action<IEnumerable<Data>> handler, Guid id);

        void Unsubscribe(Action<IEnumerable<Data>> handler);

        /// <summary>
        /// Copies of the values held now.
        /// </summary>
        IEnumerable<Data> Snapshot();

        /// <summary>
        /// Takes the values as if the device had sent them (an opened file's data).
        /// </summary>
        void Set(IEnumerable<Data> data);
    }
}
