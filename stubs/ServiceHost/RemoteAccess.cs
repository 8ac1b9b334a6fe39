// Stand-in for the server program that commands the racks: not the real server.
using System.Linq;
using Normevex.Core;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.StandIn
{
    /// <summary>
    /// Admits the clients of other machines by the passwords that the rack holds: those set from
    /// the clients (the memory repository's "Csv" store, where their security manager keeps them)
    /// before those of the rack's configuration (the repository's "Diagnostics" store), as the
    /// client's security manager reads them.
    /// </summary>
    public class RemoteAccess
    {
        private readonly RepositoryService repository;
        private readonly RepositoryService memory;

        public RemoteAccess(RepositoryService repository, RepositoryService memory)
        {
            this.repository = repository;
            this.memory = memory;
        }

        /// <summary>
        /// True when the password is the rack's remote-view password (isReadOnly) or its
        /// remote-configuration password; a rack without that password admits no one.
        /// </summary>
        public bool Admits(string userName, string password, bool isReadOnly)
        {
            var type = isReadOnly ? PasswordType.Remoting : PasswordType.RemotingConfig;
            var held = Password(memory, Stores.Csv, type) ?? Password(repository, Stores.Diagnostics, type);
            var admitted = !string.IsNullOrEmpty(held) && held == password;
            Log.AtInfo("Remote user " + userName + (admitted ? " admitted" : " refused") + " for " + type);
            return admitted;
        }

        private static string Password(RepositoryService service, string store, PasswordType type)
        {
            var record = RecordSerializer.FromBytes(service.Retrieve(store)).OfType<PasswordRecord>().FirstOrDefault(r => r.PasswordTypeEnum == type);
            return record == null ? null : record.Password;
        }
    }
}
