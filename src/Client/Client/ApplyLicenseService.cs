/*
 * Lets the user pick a hardware-support file, checks it, and writes the module licenses and
 * passwords it holds to the connected device. Start binds the License command to LoadLicenseFile,
 * and CanApplyLicenseFile enables it only while a writable device is connected. LoadLicenseFile
 * runs on a background task: it asks for the file on the UI thread, validates it with MetFile,
 * then hands the open stream to ApplyLicenseFile. ApplyLicenseFile rejects the file unless every
 * license matches a stored rack module by serial number, slot number and type, then runs
 * ApplyLicenseProgressAction inside a progress view. That action sets any passwords first and then
 * writes each module's license fields, all within one device transaction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Client.Client
{
    public class ApplyLicenseService : IClientService
    {
        /// <summary>
        /// Source of the rack's ModuleInformation records; license files are checked against these
        /// and their records are written back with the new license fields.
        /// </summary>
        readonly IStore store;

        public ApplyLicenseService(IStore store)
        {
            this.store = store;
        }

        public void Start()
        {
            UI.AddApplicationCommandBinding(NormevexCommands.License, LoadLicenseFile, CanApplyLicenseFile);
        }

        void CanApplyLicenseFile(Guid id, object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            // Disabled when nothing is connected or the active device is read-only, because
            // applying a license writes configuration to the device.
            eventArgs.CanExecute = DeviceSelector.Selector.IsConnected && !DeviceSelector.Selector.ActiveDevice.IsReadOnly;
        }

        void LoadLicenseFile(Guid id, object sender)
        {
            // Work runs on a pool task so reading the file and waiting on device writes do not
            // hold the UI thread.
            Task.Factory.StartNew(() =>
            {
                string file = string.Empty;
                // The open dialog has to run on the UI thread; the task then reads the captured
                // path, and a null or empty result ends the task with no message.
                UI.Update(() =>
                {
                    file = UI.ShowOpenDialog(Strings.LicenseFileFormat, "Select Hardware Support File", true);
                });
                if (string.IsNullOrEmpty(file))
                    return;
                // The finally block disposes this stream on every path, including the early return
                // for an invalid file.
                var stream = new FileStream(file, FileMode.Open);
                try
                {
                    var metFile = new MetFile(MetFileType.HardwareSupport);
                    if (!metFile.IsValid(stream))
                    {
                        UI.Notifier.NotifyUI("InvalidHardwareSupportFile".Translate());
                        return;
                    }

                    UI.Notifier.NotifyUI("HardwareSupportInitiated".Translate());
                    var applyLicense = ApplyLicenseFile(stream);
                    // Only success is reported here; ApplyLicenseFile and its helpers post their
                    // own failure messages before returning false.
                    if (applyLicense)
                    {
                        UI.Notifier.NotifyUI("HardwareSupportComplete".Translate());
                    }
                }
                finally
                {
                    if (stream != null)
                        stream.Dispose();
                }
            });
        }

        public bool ApplyLicenseFile(Stream licenseStream)
        {
            var applyLicenseSuccess = false;

            // The stream is deserialized once, and the licenses and passwords are split out by
            // runtime type, so any other record types in the file are ignored.
            var toObjects = licenseStream.ToObjects<Record>().ToList();
            var licenses = toObjects.OfType<ModuleInformation>().ToList();
            var passwords = toObjects.OfType<PasswordRecord>().ToList();

            var rackModuleInformations = store.All(new ModuleInformation()).ToList();

            // All or nothing: licenses for slots 1 and 3 when the store has only slot 1 write
            // nothing and return false. A file with passwords but no licenses is also rejected.
            if (!licenses.Any() || !LicensesMatchRackConfiguration(licenses, rackModuleInformations))
            {
                UI.Notifier.NotifyUI("NoValidLicensesToApply".Translate());
                return false;
            }

            // The lambda stores its result in the captured applyLicenseSuccess, and the method
            // returns whatever that variable holds once SetupProgress returns.
            SetupProgress(progress =>
            {
                applyLicenseSuccess = ApplyLicenseProgressAction(progress, passwords, licenses, rackModuleInformations);
                // Closes the progress view once the action returns, whether it succeeded or
                // failed.
                progress.CloseCommand.Execute(null);

            });
            return applyLicenseSuccess;
        }

        /// <summary>
        /// Writes passwords and then licenses inside one transaction from TransactionStart, which
        /// the using block ends on every return path.
        /// </summary>
        bool ApplyLicenseProgressAction(Progress progress, List<PasswordRecord> passwords, List<ModuleInformation> licenses, List<ModuleInformation> rackModuleInformations)
        {
            using (DeviceSelector.Selector.ActiveDevice.TransactionStart())
            {
                if (passwords.Any())
                {
                    try
                    {
                        string.Join(", ", passwords.Select(p => p.PasswordTypeUI));
                        var device = DeviceSelector.Selector.ActiveDevice;
                        // Tunnel connections set the passwords as non-master, and every other
                        // connection type sets them as master.
                        var isMasterPassword = device.ConnectionType != ConnectionType.Tunnel;
                        var passwordsToSet = passwords.Select(p => Tuple.Create(p.PasswordTypeEnum, p.Password)).ToList();
                        // On a serial connection the security manager is detached from the device
                        // while SetPasswords runs and is reattached afterwards.
                        if (device.ConnectionType == ConnectionType.Serial)
                        {
                            var mgr = device.SecurityManager;
                            device.SecurityManager = null;
                            mgr.SetPasswords(passwordsToSet, isMasterPassword);
                            device.SecurityManager = mgr;
                        }
                        else
                        {
                            DeviceSelector.Selector.ActiveDevice.SecurityManager.SetPasswords(passwordsToSet, isMasterPassword);
                        }
                    }
                    catch (Exception e)
                    {
                        // A password failure returns false before any license is written.
                        e.Log("Failed to reset password(s)");
                        UI.Notifier.NotifyUI("HardwareSupportPasswordResetFailed".Translate());
                        return false;
                    }
                }

                //push the active slot's license to the end of the list
                var moduleInformation = licenses.FirstOrDefault(m => m.Number == DeviceSelector.Selector.ActiveDevice.SlotNumber);
                // For licenses in slots 1, 2 and 3 with the active device in slot 2, the write
                // order becomes 1, 3, 2.
                if (moduleInformation.IsNotNull())
                {
                    licenses.Remove(moduleInformation);
                    licenses.Add(moduleInformation);
                }

                // Every license has already passed the match check, so each one normally advances
                // the bar by one of these steps.
                progress.Items = new ObservableCollection<Record>(licenses);
                progress.TotalSteps = progress.Items.Count();

                foreach (var license in licenses)
                {
                    try
                    {
                        // Uses the same match rule as the up-front check, and a license with no
                        // matching module is skipped without a step.
                        var module = rackModuleInformations.FirstOrDefault(m => LicenseAppliesToModule(license, m));
                        if (module == null)
                            continue;

                        // Cancel is checked before each slot is written. Slots already written
                        // keep their new licenses, and the method still returns true.
                        if (progress.IsCanceled)
                        {
                            break;
                        }

                        UI.Update(() =>
                        {
                            progress.Message = "HardwareSupportUpdatingSlot".Translate() + module.NumberUI;
                            progress.IncrementStep();
                        });

                        // Only these four license fields change. The rest of the stored module
                        // record is sent back as it is.
                        module.CmsHDLicense = license.CmsHDLicense;
                        module.CmsLicense = license.CmsLicense;
                        module.CmsSDLicense = license.CmsSDLicense;
                        module.RemoteConfigLicense = license.RemoteConfigLicense;

                        // Sends a one-record stream to the Config resource of the license's slot.
                        // Wait makes the slots go one at a time, so a device error surfaces as an
                        // exception here.
                        DeviceSelector.Selector.ActiveDevice.SetStream(Resource.Config, new List<Record> {module}.ToStream(),
                            license.Number).Wait();
                    }
                    catch (Exception e)
                    {
                        e.Log("Failed to set license");
                        // The first failing slot stops the loop, and slots written before it keep
                        // their new licenses.
                        UI.Notifier.NotifyUI("HardwareSupportFailureSlot".Translate() + license.NumberUI);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a collapsed progress object with no-op callbacks and passes that same instance to
        /// the action, so the action can fill in its items and close it.
        /// </summary>
        static void SetupProgress(Action<Progress> progressAction)
        {
            Progress progress = null;
            progress = new Progress(Progress.SaveProgressType, () => { }, null, () => { })
            {
                Visibility = Visibility.Collapsed,
                Message = "HardwareSupportActivationProgress".Translate()
            };
            progress.ShowProgressForAction(() => progressAction(progress));

        }

        bool LicensesMatchRackConfiguration(List<ModuleInformation> licenses, List<ModuleInformation> rackModuleInformations)
        {
            // All is true for an empty list, which is why ApplyLicenseFile checks licenses.Any()
            // first.
            return licenses.All(l => rackModuleInformations.Any(m => LicenseAppliesToModule(l, m)));
        }

        bool LicenseAppliesToModule(ModuleInformation license, ModuleInformation rackModuleInformation)
        {
            // All three keys must match: a module with the same serial number and type in a
            // different slot does not match.
            return license.SerialNumber == rackModuleInformation.SerialNumber && license.Number == rackModuleInformation.Number && license.TypeId == rackModuleInformation.TypeId;
        }
    }
}
