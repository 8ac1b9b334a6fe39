using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Normevex.Core.Model;

namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// A named set of records that the client reads and edits. Changes raise Added, Updated and
    /// Deleted with the records concerned; NewDatabase is raised when the whole set is replaced.
    /// </summary>
    public interface IStore
    {
        string Name { get; }

        event Action<IEnumerable<Record>> Added;

        event Action<IEnumerable<Record>> Updated;

        event Action<IEnumerable<Record>> Deleted;

        event Action NewDatabase;

        /// <summary>
        /// The records of the prototype's type, its subtypes included.
        /// </summary>
        IEnumerable<T> All<T>(T prototype) where T : Record;

        /// <summary>
        /// The record of type T with the given Id, or null.
        /// </summary>
        T Single<T>(Guid id) where T : Record;

        void Add(Record record);

        void AddMany(IEnumerable<Record> records);

        void Update(Record record);

        void UpdateMany(IEnumerable<Record> records);

        void Delete(Record record);

        void DeleteMany(IEnumerable<Record> records);

        /// <summary>
        /// Replaces every record of the store with those read from a record stream.
        /// </summary>
        void Send(Stream records);

        /// <summary>
        /// Runs the action against this store on a background task, one transaction after the
        /// other.
        /// </summary>
        Task BeginTransaction(Action<IStore> action);
    }
}
