using System.Collections.Generic;
using System.IO;
using System.Linq;
using Normevex.Core.Model;

namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Records to and from the streams in which they are sent to stores, devices and .met files.
    /// </summary>
    public static class RecordStreamExtensions
    {
        /// <summary>
        /// The records as a stream that RecordSerializer wrote, positioned at its start.
        /// </summary>
        public static Stream ToStream(this IEnumerable<Record> records)
        {
            var stream = new MemoryStream();
            RecordSerializer.Write(stream, records);
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// The records of type T read from the stream's position to its end; several sections
        /// written one after the other read as one list, in order.
        /// </summary>
        public static List<T> ToObjects<T>(this Stream stream) where T : Record
        {
            return RecordSerializer.Read(stream).OfType<T>().ToList();
        }

        /// <summary>
        /// All the records of the store, as a record stream (for writing them to a file).
        /// </summary>
        public static Stream Retrieve(this Interfaces.IStore store)
        {
            return store.All(new Record()).ToStream();
        }
    }
}
