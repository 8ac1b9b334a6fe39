using System;
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// Keeps the rack's passwords as PasswordRecords. Passwords set from this client go to the
    /// password store; the device store holds the passwords as the rack reports them and answers
    /// for a type the password store does not have. Any change of a password record in either
    /// store raises PasswordChangedEvent.
    /// </summary>
    public class SecurityManager : ISecurityPasswordEvents
    {
        private readonly IStore deviceStore;
        private readonly IStore passwordStore;

        public SecurityManager(IStore deviceStore, IStore passwordStore)
        {
            if (deviceStore == null) throw new ArgumentNullException("deviceStore");
            if (passwordStore == null) throw new ArgumentNullException("passwordStore");
            this.deviceStore = deviceStore;
            this.passwordStore = passwordStore;
            foreach (var store in new[] { deviceStore, passwordStore }.Distinct())
            {
                store.Added += OnChanged;
                store.Updated += OnChanged;
                store.Deleted += OnChanged;
                store.NewDatabase += RaisePasswordChanged;
            }
        }

        public event Action PasswordChangedEvent;

        /// <summary>
        /// The password of the type, or null when none is kept.
        /// </summary>
        public string GetPassword(PasswordType type)
        {
            var record = Find(passwordStore, type) ?? Find(deviceStore, type);
            return record == null ? null : record.Password;
        }

        /// <summary>
        /// Writes the passwords to the password store, replacing those of the same types. A null
        /// or empty password is kept as such and turns its access off.
        /// </summary>
        public void SetPasswords(IEnumerable<Tuple<PasswordType, string>> passwords, bool isMasterPassword)
        {
            var added = new List<Record>();
            var updated = new List<Record>();
            foreach (var password in passwords)
            {
                var record = Find(passwordStore, password.Item1);
                if (record == null)
                {
                    added.Add(new PasswordRecord { PasswordTypeEnum = password.Item1, Password = password.Item2, IsMasterPassword = isMasterPassword });
                }
                else
                {
                    record.Password = password.Item2;
                    record.IsMasterPassword = isMasterPassword;
                    updated.Add(record);
                }
            }
            if (added.Any())
            {
                passwordStore.AddMany(added);
            }
            if (updated.Any())
            {
                passwordStore.UpdateMany(updated);
            }
            if (added.Any(r => passwordStore.Single<PasswordRecord>(r.Id) == null))
            {
                Log.AtError("SecurityManager: store " + passwordStore.Name + " does not keep password records; the passwords are lost.");
            }
            Log.AtInfo("Passwords set: " + string.Join(", ", added.Concat(updated).Cast<PasswordRecord>().Select(r => r.PasswordTypeUI)), "SecurityManager");
        }

        /// <summary>
        /// True when passwords can be set for the device: null asks for the rack this client works
        /// with; a given device must be one that the password store knows.
        /// </summary>
        public bool SupportsSetPasswords(Device device)
        {
            return device == null || passwordStore.Single<Device>(device.Id) != null;
        }

        private static PasswordRecord Find(IStore store, PasswordType type)
        {
            return store.All(new PasswordRecord()).FirstOrDefault(r => r.PasswordTypeEnum == type);
        }

        private void OnChanged(IEnumerable<Record> records)
        {
            if (records.OfType<PasswordRecord>().Any())
            {
                RaisePasswordChanged();
            }
        }

        private void RaisePasswordChanged()
        {
            PasswordChangedEvent?.Invoke();
        }

        /// <summary>
        /// True when the user may change the resource on the rack the client works with: the rack
        /// must be connected, and not view-only, which a connection made with the view-only
        /// password is; and where a configuration password is set, the user must type it into
        /// the password dialog (IPasswordViewer).
        /// </summary>
        public bool UserMayChangeResource(Resource resource)
        {
            return UserMayChangeResource(resource, new PasswordEntry());
        }

        /// <summary>
        /// As UserMayChangeResource(resource), with the password dialog shown over the answer
        /// given, which the dialog fills in; where no dialog can be shown, the answer is taken as
        /// given.
        /// </summary>
        public bool UserMayChangeResource(Resource resource, IPassword answer)
        {
            var selector = DeviceSelector.Selector;
            var device = selector == null ? null : selector.ActiveDevice;
            var allowed = device != null && selector.IsConnected && !device.IsReadOnly;
            if (!allowed)
            {
                Log.AtInfo("Change of " + resource + " refused: the rack is not connected with write access", "SecurityManager");
                return false;
            }
            var configuration = GetPassword(PasswordType.Configuration);
            if (string.IsNullOrEmpty(configuration))
            {
                return true;
            }
            UI.ShowDialog<IPasswordViewer>(answer);
            if (answer.Cancel)
            {
                Log.AtInfo("Change of " + resource + " cancelled at the password prompt", "SecurityManager");
                return false;
            }
            if (answer.Password != configuration)
            {
                Log.AtInfo("Change of " + resource + " refused: wrong configuration password", "SecurityManager");
                if (UI.Notifier != null)
                {
                    UI.Notifier.Notify = "PasswordRetry".Translate();
                }
                return false;
            }
            return true;
        }
    }
}
