/*
 * Wraps the local machine's account store through System.DirectoryServices.AccountManagement. Each
 * call opens a new machine context, and lookups go by SAM account name.
 */
using System.DirectoryServices.AccountManagement;
using System.Linq;

namespace Normevex.Core.Service.Adapter
{
    /// <summary>
    /// The machine's own users and groups (the local security accounts manager).
    /// </summary>
    public class UserAccount : IUserAccount
    {
        /// <summary>
        /// A fresh machine context is created on every call; none is kept between calls.
        /// </summary>
        private static PrincipalContext Machine()
        {
            return new PrincipalContext(ContextType.Machine);
        }

        public UserPrincipal FindLocalUser(string user)
        {
            // Returns null when no local user has that name.
            return UserPrincipal.FindByIdentity(Machine(), IdentityType.SamAccountName, user);
        }

        public void DeleteLocalWindowsAccount(string user)
        {
            // An unknown user is ignored, and a found principal is disposed after it is deleted.
            using (var principal = FindLocalUser(user))
            {
                if (principal != null)
                {
                    principal.Delete();
                }
            }
        }

        public GroupPrincipal GetGroup(string group)
        {
            return GroupPrincipal.FindByIdentity(Machine(), IdentityType.SamAccountName, group);
        }

        public GroupPrincipal CreateLocalGroup(string group, string description)
        {
            // Save is what creates the group on the machine.
            var principal = new GroupPrincipal(Machine(), group) { Description = description };
            principal.Save();
            return principal;
        }

        public bool ValidateLocalUserCredentials(string user, string password)
        {
            using (var context = Machine())
            {
                // The check runs against the local machine only.
                return context.ValidateCredentials(user, password);
            }
        }

        public UserPrincipal CreateLocalWindowsAccount(string user, string password, string displayName, string description)
        {
            // The true argument creates the account enabled; the password never expires and the
            // user cannot change it.
            var principal = new UserPrincipal(Machine(), user, password, true)
            {
                DisplayName = displayName,
                Description = description,
                PasswordNeverExpires = true,
                UserCannotChangePassword = true
            };
            principal.Save();
            return principal;
        }

        public bool IsLocalUserMemberOfGroup(string group, string user)
        {
            using (var principal = GetGroup(group))
            {
                // The group is searched by name, and members are compared to the user without
                // regard to case; a missing group gives false.
                return principal != null && principal.Members.Any(m => string.Equals(m.SamAccountName, user, System.StringComparison.OrdinalIgnoreCase));
            }
        }

        public void AddLocalUserToGroup(string group, string user)
        {
            using (var principal = GetGroup(group))
            {
                // The user is added by SAM account name, and the group is saved so the membership
                // takes effect.
                principal.Members.Add(Machine(), IdentityType.SamAccountName, user);
                principal.Save();
            }
        }
    }
}
