/*
 * Drives the dialog for changing the administrator (configuration) and view-only passwords. The
 * constructor loads both current passwords from the security manager and leaves both change flags
 * off, so the set command starts disabled. Applying first checks the online store for a functional
 * safety module. If one exists and the administrator password is changing, the user must accept
 * the functional safety terms; the passwords are then applied and a lock file for the primary SAM
 * module may be saved. Applying passes the password list to the security manager and then
 * revalidates the primary SAM module in the edit store.
 */
using System;
using System.Windows.Controls;
using Normevex.Core.Extensions;
using Normevex.Core.Client;
using Normevex.Core.Client.Controls;
using Normevex.Core.Client.ViewModels;
using Normevex.Core;
using System.Collections.Generic;
using Normevex.Core.Domain;
using System.Linq;
using System.Windows.Input;
using Normevex.Core.Model;
using System.Windows.Threading;
using Normevex.Core.Interfaces;
using Normevex.Core.CommunicationDevice;
using System.IO;

namespace Normevex.Client.ViewModels
{
    public class SetPasswordsViewModel : ViewModel
    {
        readonly SecurityManager securityManager;

        IValidationEngine validationEngine;
        private IStore onlineStore = null;
        private IStore memoryStore = null;
        private IStore editStore = null;

        public SetPasswordsViewModel(SecurityManager securityManager, IValidationEngine validationEngine, IStore onlineStore, IStore memoryStore, IStore editStore)
        {
            this.securityManager = securityManager;

            this.onlineStore = onlineStore;
            this.memoryStore = memoryStore;
            this.validationEngine = validationEngine;

            this.editStore = editStore;

            ChangeConfigPassword = false;
            ChangeViewOnlyPassword = false;

            // Both fields start with the stored passwords, so an untouched field reapplies the
            // existing value when its change flag is on.
            ViewOnlyPassword = securityManager.GetPassword(PasswordType.View);
            ConfigPassword = securityManager.GetPassword(PasswordType.Configuration);

            SetPasswordsCommand = new DelegateCommand<string>(CanSetPasswords, ExecuteSetPasswords);

            CancelCommand = new DelegateCommand<string>(s => true, ExecuteCancel);

        }

        public ICommand SetPasswordsCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        string configPassword;
        public string ConfigPassword
        {
            get { return configPassword; }
            set
            {
                Set(ref configPassword, value, () => ConfigPassword);
            }
        }

        string viewOnlyPassword;
        public string ViewOnlyPassword
        {
            get { return viewOnlyPassword; }
            set
            {
                Set(ref viewOnlyPassword, value, () => ViewOnlyPassword);
            }
        }

        bool changeConfigPassword;
        public bool ChangeConfigPassword
        {
            get { return changeConfigPassword; }
            set
            {
                Set(ref changeConfigPassword, value, () => ChangeConfigPassword);
            }
        }

        bool changeViewOnlyPassword;
        public bool ChangeViewOnlyPassword
        {
            get { return changeViewOnlyPassword; }
            set
            {
                Set(ref changeViewOnlyPassword, value, () => ChangeViewOnlyPassword);
            }
        }

        /// <summary>
        /// Disabled until at least one change flag is on. Only on a direct connection to the active
        /// device is a blank administrator password rejected here; otherwise blank values pass and
        /// are confirmed later by AskIfSure.
        /// </summary>
        bool CanSetPasswords(string s)
        {
            bool Result = true;

            if (false == ChangeConfigPassword && false == ChangeViewOnlyPassword)
                return false;

            if (DeviceSelector.Selector.IsNotNull() && DeviceSelector.Selector.ActiveDevice.IsNotNull() && DeviceSelector.Selector.ActiveDevice.ConnectionType == ConnectionType.Direct)
            {
                if (ChangeConfigPassword && ConfigPassword.IsNullOrEmpty())
                    Result = false;
            }

            return Result;
        }

        public void ExecuteSetPasswords(string s)
        {
            bool firstSAM = false;
            var modules = onlineStore.All<Module>(new Module());
            // One functional safety module is enough; the search stops at the first.
            foreach (var module in modules)
            {
                if (ModuleType.IsFunctionalSafetyModule(module))
                {
                    firstSAM = true;
	                break;
                }
            }            
            // When only the view-only password changes, the terms prompt is skipped even if a
            // functional safety module is present.
            if (firstSAM && ChangeConfigPassword)
            {
                var result = FunctionalSafetyTerms();
                // A result other than Continue or Back falls out of the switch and closes the
                // dialog without applying anything.
                switch(result)
                {
                    case ContinueResult.Continue:
                        if (!HandlePasswordChanges())
                            return;
                        // The lock file is offered only after the passwords were applied;
                        // cancelling the save dialog or a write failure does not undo them, and
                        // the dialog still closes.
                        SaveLockFile(modules.ToList(), onlineStore.All<SystemRecord>(new SystemRecord()).ToList());
                    break;
                    case ContinueResult.Back:
                    return;
                }
            }
            else
            {
                if (!HandlePasswordChanges())
                    return;
            }           
            
            UI.CloseDialog<ISetPasswordsViewer>();            
        }

        /// <summary>
        /// Builds the list of passwords to apply. Choosing Back on either blank-password prompt
        /// abandons the whole change, including an administrator password that was already
        /// confirmed, and answers false.
        /// </summary>
        private bool HandlePasswordChanges()
        {            
            // Entries go in administrator first, then view-only; a confirmed blank password is
            // added as an empty string.
            IList<Tuple<PasswordType, string>> pwds = new List<Tuple<PasswordType, string>>();
            if (ChangeConfigPassword)
            {
                if (ConfigPassword.IsNullOrEmpty())
                {
                    var result = AskIfSure("Administrator");
                    if (result == ContinueResult.Back)
                        return false;
                }
                pwds.Add(Tuple.Create(PasswordType.Configuration, ConfigPassword));
            }
            if (ChangeViewOnlyPassword)
            {
                if (ViewOnlyPassword.IsNullOrEmpty())
                {
                    var result = AskIfSure("RemoteUserAccess");
                    if (result == ContinueResult.Back)
                        return false;
                }
                pwds.Add(Tuple.Create(PasswordType.View, ViewOnlyPassword));
            }
            // On a non-direct connection, or with no active device, the security manager is told
            // the change is still in progress.
            bool isSetPasswordsInProgress = DeviceSelector.Selector?.ActiveDevice?.ConnectionType != ConnectionType.Direct;
            securityManager.SetPasswords(pwds, isSetPasswordsInProgress);

            // Validation follows SetPasswords and reads the same list that was just handed to the
            // security manager.
            RunSAMModuleValidations(pwds);
            return true;
        }
        private void RunSAMModuleValidations(IList<Tuple<PasswordType, string>> pwdList)
        {
            // With no validation engine the static SAM flag is left unchanged as well.
            if (validationEngine.IsNull())
                return;

            // The flag becomes true only for a non-empty administrator entry. Changing only the
            // view-only password, or confirming a blank administrator password, sets it false.
            var samPwdInfo = pwdList.Where(pwd => pwd.Item1 == PasswordType.Configuration && pwd.Item2.IsNotNullOrEmpty()).FirstOrDefault();
            if (samPwdInfo.IsNull())
                Module.PrimarySAMAdministratorPasswordSet = false;
            else
                Module.PrimarySAMAdministratorPasswordSet = true;

            var allModules = editStore.All<Module>(new Module());
            // The primary SAM is the SAM-typed module whose UI slot number is 2; when none exists,
            // m is null and is passed to Validate as is.
            var m = allModules.Where(mod => mod.TypeId == ConfigurationRetrieve.SAM_TYPE_ID && mod.SlotNumberUI == 2).FirstOrDefault();
            validationEngine.Validate(m);
        }

        private ContinueResult FunctionalSafetyTerms()
        {
            NotificationPromptViewModel functionalSafetyTerms = null;
            ContinueResult result = ContinueResult.Continue;
            // The first delegate is true unless the administrator password is being changed to a
            // blank value: with ChangeConfigPassword true, "" gives false and "abc" gives true.
            functionalSafetyTerms = new NotificationPromptViewModel(() => (!ChangeConfigPassword || ((ChangeConfigPassword && !ConfigPassword.IsNullOrEmpty()))),
                                                          () =>
                                                          {
                                                              UI.CloseDialog<NotificationPrompt>();
                                                          },
                                                          "FunctionalSafetyPasswordCannotBeBlank".Translate(),
                                                          "Cancel".Translate(),
                                                          "ContinueCreateMakeFunctionalSafetyLockFile".Translate());
            functionalSafetyTerms.NotificationHeader = "FunctionalSafetyNotificationHeader".Translate();
            // The translated statement uses "<br/>" for line breaks, which become
            // Environment.NewLine in the prompt text.
            functionalSafetyTerms.NotificationStatement = "FunctionalSafetyStatement".Translate().Replace("<br/>", Environment.NewLine);
            UI.Update(() =>
            {
                UI.ShowDialog<NotificationPrompt>(functionalSafetyTerms);
            }, "");
            // The answer is read from the prompt view model after the dialog is shown through
            // UI.Update; the initial Continue is overwritten.
            result = functionalSafetyTerms.Result;
            return result;
        }

        private void SaveLockFile(List<Module> modules, List<SystemRecord> systemRecords)
        {
            // The first system record with a non-empty rack name prefixes the suggested file name;
            // without one the prefix is empty.
            var rackName = systemRecords.OfType<SystemRecord>().FirstOrDefault(s => !string.IsNullOrEmpty(s.RackName));
            var rackNameText = rackName != null ? rackName.RackName : "";
            var primarySam = modules.OfType<Module>().FirstOrDefault(s => s.TypeId == ConfigurationRetrieve.SAM_TYPE_ID && s.SlotNumberUI == 2);
            var filename = UI.ShowSaveDialog("SaveFunctionalSafetyLockFile".Translate(), "LockFileFormat".Translate(), true, rackNameText + "FunctionalSafetyLockFile".Translate());
            // With no file name chosen, nothing is written.
            if (string.IsNullOrEmpty(filename) == true)
                return;
            try
            {
                // FileMode.Create replaces an existing file of the same name.
                using (var stream = new FileStream(filename, FileMode.Create))
                {
                    var records = new List<Record>();
                    records.Append(primarySam);

                    new MetFile(MetFileType.FunctionalSafetyLockFile).ToStream(stream, records.ToStream(), true);
                }
            }
            catch (Exception ex)
            {
                ex.Log("Failed to write");
                UI.ShowMessage("Failed to write functional safety lock file", System.Windows.MessageBoxImage.Hand);
            }
        }


        /// <summary>
        /// The header and statement name the translated account, for example "Administrator" or
        /// "RemoteUserAccess" as passed by HandlePasswordChanges.
        /// </summary>
        protected virtual ContinueResult AskIfSure(string account)
        {
            NotificationPromptViewModel continueIfSureNotification = null;
            continueIfSureNotification = new NotificationPromptViewModel(() => { return true; },
                                                                          () =>
                                                                          {
                                                                              UI.CloseDialog<NotificationPrompt>();
                                                                          },
                                                                          "",
                                                                          "Cancel".Translate(),
                                                                          "Continue".Translate());
            continueIfSureNotification.NotificationHeader = "BlankPassword".Translate() + " - " + account.Translate();
            continueIfSureNotification.NotificationStatement = "BlankPasswordMessage".Translate().FormatWith(account.Translate());
            UI.Update(() =>
            {
                UI.ShowDialog<NotificationPrompt>(continueIfSureNotification);
            }, "");
            return continueIfSureNotification.Result;
        }

        /// <summary>
        /// Closes the dialog without touching the security manager or the stores.
        /// </summary>
        public void ExecuteCancel(string s)
        {
            UI.CloseDialog<ISetPasswordsViewer>();
        }

        protected override void LoadData()
        {
        }

        protected override void ClearData()
        {

        }
    }
}
