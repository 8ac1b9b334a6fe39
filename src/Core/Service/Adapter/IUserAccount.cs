using System.DirectoryServices.AccountManagement;

namespace Normevex.Core.Service.Adapter
{
    /// <summary>
    /// The local Windows users and groups through which remote clients log on to the panel.
    /// </summary>
    public interface IUserAccount
    {
        /// <summary>
        /// The local user of that name, or null.
        /// </summary>
        UserPrincipal FindLocalUser(string user);

        void DeleteLocalWindowsAccount(string user);

        /// <summary>
        /// The local group of that name, or null.
        /// </summary>
        GroupPrincipal GetGroup(string group);

        GroupPrincipal CreateLocalGroup(string group, string description);

        bool ValidateLocalUserCredentials(string user, string password);

        UserPrincipal CreateLocalWindowsAccount(string user, string password, string displayName, string description);

        bool IsLocalUserMemberOfGroup(string group, string user);

        void AddLocalUserToGroup(string group, string user);
    }
}
