/*
 * Keeps two local Windows accounts and their groups in line with the remoting passwords held by
 * the security manager. Start subscribes to the password-changed event. Each event queues a
 * background task that, under a lock, reads the Remoting and RemotingConfig passwords and passes
 * each to SetRemoteSecurity with its own fixed account name, group name and descriptions.
 * SetRemoteSecurity deletes the account when its password is empty. Otherwise it creates the group
 * and account as needed, resets the password when it no longer validates, and adds the account to
 * the group, logging failures instead of throwing.
 */
using System;
using Normevex.Core;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Service.Adapter;
using Normevex.Core.Utilities;
using System.DirectoryServices.AccountManagement;
using System.Threading.Tasks;

namespace Normevex.Client.Client
{
    public class FrontPanelNetworkSecurityService : IClientService   
    {
        #region Private Variables
        private readonly SecurityManager securityManager;        
        protected IUserAccount accountManagement;
        protected IStore onlineStore;
        protected ISecurityPasswordEvents securityPasswordEvents;
        /// <summary>
        /// Serialises the background tasks so two quick password changes cannot create or delete
        /// the same accounts at the same time.
        /// </summary>
        private readonly object classLock = new object();
        #endregion

        #region Public Constructor
        public FrontPanelNetworkSecurityService(SecurityManager securityManager, ISecurityPasswordEvents passwordEvents, IUserAccount userAccount, IStore onlineStore)
        {
            this.onlineStore = onlineStore;            
            this.securityManager = securityManager;
            accountManagement = userAccount;            
            securityPasswordEvents = passwordEvents;          
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// No reconciliation happens until this runs, since the constructor only stores
        /// dependencies. Calling it twice subscribes twice, so each change would run the work
        /// twice.
        /// </summary>
        public void Start()
        {
            securityPasswordEvents.PasswordChangedEvent += SecurityPasswordEvents_PasswordChangedEvent;
        }
        #endregion


        #region Private Event Handlers
        private void SecurityPasswordEvents_PasswordChangedEvent()
        {
            this.ConfigChange();
        }
        #endregion

        #region Private Methods
        private void ConfigChange()
        {            
            // The event handler returns at once; the account work runs on a thread-pool task, so
            // the code raising the event never waits on Windows account calls.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    lock (classLock)
                    {
                        Log.It("FrontPanelNetworkSecurityService::Something has changed -- check security", () =>                        
                        {
                            string strRemotingPassword = securityManager.GetPassword(PasswordType.Remoting);
                            // When the password fails IsNotNullOrEmpty, isEnabled is false and
                            // SetRemoteSecurity removes the account instead of configuring it. The
                            // config account below follows the same rule.
                            SetRemoteSecurity(strRemotingPassword.IsNotNullOrEmpty(), "S3at27seI6r1e7Qd1j", strRemotingPassword, RemoteDataServer.RemoteUserDisplayName,
                                    RemoteDataServer.RemoteUserDescription, "Setpoint Remote Users", RemoteDataServer.RemoteGroupDescription, "CMS (Remote View)");

                            string strRemotingConfigPassword = securityManager.GetPassword(PasswordType.RemotingConfig);
                            SetRemoteSecurity(strRemotingConfigPassword.IsNotNullOrEmpty(), "S3pt16knO1i1h9C7ct7r", strRemotingConfigPassword, RemoteProtocolService.RemoteUserConfigDisplayName,
                                    RemoteProtocolService.RemoteUserConfigDescription, "Setpoint Remote Admins", RemoteProtocolService.RemoteAdminGroupDescription, "Remote Configuration");
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Catches anything thrown outside SetRemoteSecurity, such as a failing
                    // password lookup, which would otherwise be lost on the background task.
                    ex.Log("FrontPanelNetworkSecurityService::ConfigStore_AddedUpdated");
                }
            });
        }

        /// <summary>
        /// Each step checks the current state before acting, so steps that are already satisfied
        /// are skipped. errType is used only in the disabled-branch log message.
        /// </summary>
        private void SetRemoteSecurity(bool isEnabled, string user, string password, string userDisplayName, string userDescription, string groupName, string groupDescription, string errType)
        {
            try
            {
                UserPrincipal userPrincipal = accountManagement.FindLocalUser(user);

                if (!isEnabled)
                {
                    Log.AtError("NOT ENABLED REMOTING DISABLED" + errType);
                    if (userPrincipal.IsNotNull())
                    {
                        Log.AtInfo("SetRemoteSecurity: Calling DeleteLocalWindowsAccount for " + userPrincipal.Name);
                        accountManagement.DeleteLocalWindowsAccount(userPrincipal.Name);
                        Log.AtInfo("SetRemoteSecurity: Done calling DeleteLocalWindowsAccount for " + userPrincipal.Name);
                    }
                }
                else
                {
                    GroupPrincipal groupPrincipal = accountManagement.GetGroup(groupName);

                    // A missing group is created here. If creation still yields null, the next
                    // check skips the whole enabled branch and no account is created.
                    if (groupPrincipal.IsNull())
                    {
                        groupPrincipal = accountManagement.CreateLocalGroup(groupName, groupDescription);
                        Log.AtInfo("SetRemoteSecurity: Completed CreateLocalGroup: " + groupName + " (" + groupDescription + ")");
                    }

                    if (groupPrincipal.IsNotNull())
                    {
                        if (userPrincipal.IsNotNull())
                        {
                            try
                            {
                                // The password is written only when the stored one no longer
                                // validates, so an unchanged password leaves the account
                                // untouched.
                                if (!accountManagement.ValidateLocalUserCredentials(userPrincipal.Name, password))
                                {
                                    Log.AtInfo("SetRemoteSecurity: Attempting to update password for " + userPrincipal.Name + " to: " + @"HIDDEN");
                                    userPrincipal.SetPassword(password);
                                }
                            }
                            catch (PasswordException pwEx)
                            {
                                // When setting the password throws a PasswordException, the
                                // account is deleted and recreated with the new password. The new
                                // principal then goes through the membership step below.
                                pwEx.Log("SetRemoteSecurity: Password exception occurred -- trying to recreate user " + userPrincipal.Name);
                                accountManagement.DeleteLocalWindowsAccount(userPrincipal.Name);
                                userPrincipal = accountManagement.CreateLocalWindowsAccount(user, password, userDisplayName, userDescription);
                            }
                        }
                        else
                        {
                            Log.AtInfo("SetRemoteSecurity: Calling CreateLocalWindowsAccount: " + user);
                            userPrincipal = accountManagement.CreateLocalWindowsAccount(user, password, userDisplayName, userDescription);
                        }

                        // Membership is checked by the fixed user name, not by userPrincipal.Name.
                        // The add is skipped when account creation returned null.
                        if (userPrincipal.IsNotNull() && !accountManagement.IsLocalUserMemberOfGroup(groupName, user))
                        {
                            Log.AtInfo("SetRemoteSecurity: Calling AddLocalUserToGroup.  User: " + user + " Group: " + groupName);
                            accountManagement.AddLocalUserToGroup(groupName, user);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure for one account is logged and swallowed, so ConfigChange still
                // processes the second account.
                ex.Log("Failed to set remote security for: " + user);
            }
        }
        #endregion
    }
}
