/*
 * Drives the dialog for connecting to a remote rack by wiring three commands whose can-execute
 * checks read live state from DeviceSelector.Selector and from IsConnected. Connecting builds a
 * RemoteRackConnectionViewModel, either shown as a dialog or run straight away, then asks the
 * service from connectorFactory whether that model's connection string is connected and stores the
 * answer in IsConnected. Disconnecting tells the service, clears the selector's flag and
 * force-disconnects the active device on the UI thread. Setting passwords opens a separate dialog,
 * gated by a permission check. IsConnected is also cleared when the memory store deletes a local
 * device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.BSSP.DataContracts;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.CommunicationDevice.Enumerations;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Setpoint.Core;
using Setpoint.Core.UI;
using Normevex.Core.Communication;
using System.Windows.Input;
using Normevex.Core.Client;
using Normevex.Core;
using Normevex.Core.Extensions;
using Normevex.Core.Client.ViewModels;

namespace Normevex.Client.ViewModels
{
    /// <summary>
    /// View model controlling the behavior of the connect remote dialog UI
    /// </summary>
    public class RemoteRackConnectorViewModel : ViewModel
    {
        /// <summary>
        /// The stores and the validation engine are passed on to the dialog view models built here;
        /// memoryStore is also watched for deletions.
        /// </summary>
        private readonly IStore preferencesStore;
        private readonly IStore onlineStore;
        private readonly IStore memoryStore;
        private readonly IStore editStore;
        private readonly SecurityManager securityManager;
        private readonly IValidationEngine validationEngine;
        /// <summary>
        /// Get() is called again at each use rather than cached, so every status query and
        /// disconnect goes to whatever service the factory hands out at that moment.
        /// </summary>
        protected IFactory<IRemoteConnectionService> connectorFactory;

        /// <summary>
        /// Used as the SetPasswords can-execute check: true only when a security manager exists and
        /// supports setting passwords, and the selector's active device is Connected and not
        /// read-only. The empty setter discards any assignment.
        /// </summary>
        public bool SupportsSetPasswords
        {
            get
            {
                var support = false;

                if (securityManager.IsNotNull() &&
                    securityManager.SupportsSetPasswords(null) &&
                    DeviceSelector.Selector != null &&
                    DeviceSelector.Selector.ActiveDevice != null &&
                    DeviceSelector.Selector.ActiveDevice.Status == CommunicationStatus.Connected)
                {
                    support = !DeviceSelector.Selector.ActiveDevice.IsReadOnly;
                }

                return support;
            }

            set { }
        }

        /// <summary>
        /// Same security-manager check as SupportsSetPasswords, but without any condition on the
        /// device or its connection.
        /// </summary>
        public bool SupportsNewSAMPasswords
        {
            get
            {
                var support = false;

                if (securityManager.IsNotNull() &&
                    securityManager.SupportsSetPasswords(null))
                {
                    support = true;
                }

                return support;
            }

            set { }
        }

        /// <summary>
        /// Reflects the selector's connection flag, not this class's IsConnected; with no selector
        /// it is false, so ConnectRemote stays disabled.
        /// </summary>
        protected bool IsNotConnected
        {
            get
            {
                var result = false;
                if (DeviceSelector.Selector != null)
                {
                    result = !DeviceSelector.Selector.IsConnected;
                }
                return result;
            }
            set { }
        }

        /// <summary>
        /// Gets whether the remote rack is connected.
        /// </summary>
        /// <value>
        /// <c>true</c> if connected; otherwise, <c>false</c>.
        /// </value>
        public bool IsConnected { get; private set; }
        /// <summary>
        /// When null or empty, ExecuteConnectRemote falls back to the translated "DefaultIPAddress"
        /// text as the address shown in the dialog.
        /// </summary>
        public string DefaultIpAddress { get; set; }

        /// <summary>
        /// Command handling connecting to a remote rack
        /// </summary>
        public ICommand ConnectRemote { get; private set; }

        /// <summary>
        /// Command handling disconnecting from the remote rack connections
        /// </summary>
        public ICommand DisconnectRemote { get; private set; }

        /// <summary>
        /// Command handling setting passwords for the remote rack connections
        /// </summary>
        public ICommand SetPasswords { get; private set; }

        /// <summary>
        /// The commands' can-execute lambdas read properties each time they are queried, so their
        /// enabled state follows the selector and IsConnected without extra bookkeeping.
        /// </summary>
        public RemoteRackConnectorViewModel(IFactory<IRemoteConnectionService> connectorFactory,
            IStore preferencesStore, IStore onlineStore, IStore memoryStore, IStore editStore, IValidationEngine validationEngine,
            SecurityManager secMan)
        {
            this.connectorFactory = connectorFactory;
            this.preferencesStore = preferencesStore;
            this.onlineStore = onlineStore;
            this.editStore = editStore;
            this.memoryStore = memoryStore;
            this.securityManager = secMan;
            this.validationEngine = validationEngine;
            NameId = "RemoteRackConnector";

            // Each predicate ignores its string argument.
            ConnectRemote = new DelegateCommand<string>(s => IsNotConnected, ExecuteConnectRemote);
            DisconnectRemote = new DelegateCommand<string>(s => IsConnected, ExecuteDisconnectRemote);
            SetPasswords = new DelegateCommand<string>(s => SupportsSetPasswords, ExecuteSetPasswords);

            this.memoryStore.Deleted += MemoryStore_Deleted;
        }

        /// <summary>
        /// Only a deleted Device whose ConnectionType is Local clears IsConnected; deletions of
        /// other records, or of remote devices, leave it unchanged.
        /// </summary>
        private void MemoryStore_Deleted(IEnumerable<Record> deletedItems)
        {
            var deviceItems = deletedItems.ToList().Where(item => item is Device).Cast<Device>();
            var localdevice = deviceItems
                .Where(item => item.ConnectionType == ConnectionType.Local)
                .FirstOrDefault();
            if (localdevice.IsNotNull())
            {
                IsConnected = false;
            }
        }

        /// <summary>
        /// Attempts to connect to a remote rack.
        /// </summary>
        /// <param name="s">The ip address of the remote rack.</param>
        public void ExecuteConnectRemote(string s)
        {
            // Pre-fills the dialog with DefaultIpAddress, or the translated fallback, and the
            // remote configuration port.
            var model = new RemoteRackConnectionViewModel(connectorFactory,
                                                          preferencesStore,
                                                          onlineStore,
                                                          String.IsNullOrEmpty(DefaultIpAddress) ? "DefaultIPAddress".Translate() : DefaultIpAddress,
                                                          true)
            {
                Port = RemoteConnectionViewModel.RemoteConfigPort
            };

            UI.ShowDialog<IRemoteConnectorWindow>(model, false, false);
            // A canceled dialog leaves IsConnected at its previous value.
            if (!model.Canceled)
            {
                // The connection state comes from the service, matched against the model's
                // connection string, not from the dialog's own result.
                IsConnected = connectorFactory.Get().IsConnected(model.GetRemoteConfigConnectionString());
            }
        }

        /// <summary>
        /// Attempts to connect to a remote rack directly
        /// </summary>
        public bool ExecuteConnectDirectRemote(string ipAddress, string password)
        {
            // Same model as the dialog path, but with the password and a fixed user name filled
            // in, and its ConnectRemote command is run directly instead of being shown.
            var model = new RemoteRackConnectionViewModel(connectorFactory, preferencesStore, onlineStore, ipAddress, true)
            {
                Port = RemoteConnectionViewModel.RemoteConfigPort,
                Password = password,
                UserName = "RackRemoteUser"
            };

            model.ConnectRemote.Execute(null);
            if (!model.Canceled)
            {
                IsConnected = connectorFactory.Get().IsConnected(model.GetRemoteConfigConnectionString());
            }

            // Returns the previous IsConnected when the model reports Canceled.
            return IsConnected;
        }

        /// <summary>
        /// Attempts to disconnect a remote rack
        /// </summary>
        public void ExecuteDisconnectRemote(string s)
        {
            // Disconnecting is skipped unless a service exists and this view model believes it is
            // connected, but IsConnected is still reset below in every case.
            if (connectorFactory.Get().IsNotNull() && IsConnected)
            {
                connectorFactory.Get().Disconnect();

                var selector = DeviceSelector.Selector;
                if (selector != null)
                {
                    // Clearing the selector's flag makes IsNotConnected true, which re-enables
                    // ConnectRemote.
                    selector.IsConnected = false;

                    // Update UI on UI Thread
                    var selectedDevice = selector.ActiveDevice;
                    if (selectedDevice != null && selectedDevice.Service != null)
                    {
                        // ForceDisconnect runs through UI.Update so the device's state changes on
                        // the UI thread.
                        UI.Update(() =>
                        {
                            selectedDevice.Service.ForceDisconnect(selectedDevice.Id, true);
                        });
                    }
                }
            }

            IsConnected = false;
        }

        /// <summary>
        /// Attempt to set passwords
        /// </summary>
        public void ExecuteSetPasswords(string s)
        {
            // With no configuration password set, the dialog opens without any permission check.
            bool proceedWithSetPass = true;

            // Check permissions only when a configuration password is set
            if (securityManager.GetPassword(PasswordType.Configuration).IsNotNullOrEmpty())
            {
                // When a configuration password exists, the user must be allowed to change
                // Resource.ServerPasswordsSet, or nothing happens.
                proceedWithSetPass = securityManager.UserMayChangeResource(Resource.ServerPasswordsSet);
            }

            if (proceedWithSetPass)
            {
                // The set-passwords dialog receives the online, memory and edit stores along with
                // the security manager and the validation engine.
                var viewModel = new SetPasswordsViewModel(securityManager, validationEngine, onlineStore, memoryStore, editStore);
                UI.ShowDialog<ISetPasswordsViewer>(viewModel, false, false);
            }
        }

        #region ViewModel implementation

        /// <summary>
        /// Not supported
        /// </summary>
        protected override void LoadData() { }

        /// <summary>
        /// Not supported
        /// </summary>
        protected override void ClearData() { }

            #endregion
    }
}
