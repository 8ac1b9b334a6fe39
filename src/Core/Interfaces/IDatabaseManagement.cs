using System.IO;

namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// Replacing a store's whole database.
    /// </summary>
    public interface IDatabaseManagement
    {
        /// <summary>
        /// Replaces every record of the store with those read from a record stream.
        /// </summary>
        void Send(Stream records);
    }
}
