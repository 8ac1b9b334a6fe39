/*
 * Drives a dialog for connecting to a remote rack and keeps a short list of recent connections
 * mirrored in a preferences store. Any change to that list is diffed against the stored rows and
 * written back. At startup the most recently used entry is preselected, except on front-panel
 * devices, where the passed defaults are used instead. Connecting builds a new connection record
 * and calls the remote connector. When the online store later delivers a database containing a
 * SystemRecord, the rack name is copied into the record and it is added to the recent list.
 */
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Client;
using Normevex.Core.Client.ViewModels;
using Normevex.Core.Extensions;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using System;
using Setpoint.Core.Domain;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;

namespace Normevex.Client.ViewModels
{
    public class RemoteRackConnectionViewModel : RemoteConnectionViewModel
    {
        /// <summary>
        /// Upper bound on the recent list; RecordRecentConnection trims the oldest entries before
        /// adding a new one.
        /// </summary>
        public const int MaxRecentConnections = 5;

        private ObservableCollection<RemoteRackConnection> recentConnections = new ObservableCollection<RemoteRackConnection>();
        private readonly IStore preferencesStore;
        private readonly IStore onlineStore;
        private RemoteRackConnection selectedConnection;
        private bool isReadOnly;
        private String connectionErrorMessage;

        public RemoteRackConnectionViewModel(IFactory<IRemoteConnectionService> connectorFactory, IStore preferencesStore, IStore onlineStore, String defaultIpAddress = null, Boolean defaultIsReadOnly = false)
            : base(connectorFactory)
        {
            this.preferencesStore = preferencesStore;
            this.onlineStore = onlineStore;
            // Saved connections are loaded before CollectionChanged is subscribed, so this initial
            // fill does not write anything back to the store.
            preferencesStore.All<RemoteRackConnection>(new RemoteRackConnection()).Each(r => RecentConnections.Add(r));
            // Connect is enabled only while an address is entered; the String parameter is
            // ignored.
            ConnectRemote = new DelegateCommand<String>(s => ConnectionAddress.IsNotNullOrEmpty(), ExecuteConnectRemote);
            CancelConnectRemote = new DelegateCommand<String>(s => true, ExecuteCancelConnectRemote);
            RecentConnections.CollectionChanged += RecentConnectionsChanged;
            // The view model listens to its own PropertyChanged so that setting SelectedConnection
            // copies that connection's address and read-only flag into the editable fields.
            PropertyChanged += SelectedConnectionChanged;
            if (RecentConnections.Any() && !Device.FrontPanel && !Device.PCFrontPanel)
            {
                // The handler is subscribed just above, so this assignment also fills
                // ConnectionAddress and IsReadOnly.
                SelectedConnection = RecentConnections.OrderByDescending(c => c.LastUsed).First();
            }
            else
            {
                ConnectionAddress = defaultIpAddress;
                IsReadOnly = defaultIsReadOnly;
            }
        }

        public ObservableCollection<RemoteRackConnection> RecentConnections
        {
            get { return recentConnections; }
            set { Set(ref recentConnections, value, () => RecentConnections); }
        }

        public RemoteRackConnection SelectedConnection
        {
            get { return selectedConnection; }
            set { Set(ref selectedConnection, value, () => SelectedConnection); }
        }

        public Boolean IsReadOnly
        {
            get { return isReadOnly; }
            set { Set(ref isReadOnly, value, () => IsReadOnly); }
        }

        public String ConnectionErrorMessage
        {
            get { return connectionErrorMessage; }
            set { Set(ref connectionErrorMessage, value, () => ConnectionErrorMessage); }
        }

        public ICommand ConnectRemote { get; private set; }
        public ICommand CancelConnectRemote { get; private set; }

        public Boolean Canceled { get; private set; }

        /// <summary>
        /// Matches use RemoteRackConnection equality. A known connection is updated in place, and
        /// its rack name is kept when the new one is empty.
        /// </summary>
        public void RecordRecentConnection(RemoteRackConnection connection)
        {
            if (RecentConnections.Contains(connection))
            {
                var recentMatch = RecentConnections.Single(c => c.Equals(connection));
                recentMatch.LastUsed = connection.LastUsed;
                recentMatch.IsReadOnly = connection.IsReadOnly;
                if (connection.RackName.IsNotNullOrEmpty())
                    recentMatch.RackName = connection.RackName;
                // In-place property edits raise no CollectionChanged, so the sync is called
                // directly; it ignores its arguments.
                RecentConnectionsChanged(null, null);
                return;
            }
            if (RecentConnections.Count >= MaxRecentConnections)
            {
                // Example: with 5 entries, ordering newest first and skipping 4 leaves only the
                // oldest, so it is removed and adding brings the count back to 5. Each removal
                // raises CollectionChanged and resyncs the store.
                var staleConnections = RecentConnections.OrderByDescending(c => c.LastUsed).Skip(MaxRecentConnections - 1).ToList();
                staleConnections.Each(c => RecentConnections.Remove(c));
            }
            RecentConnections.Add(connection);
        }

        void SelectedConnectionChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "SelectedConnection" || SelectedConnection == null) return;
            ConnectionAddress = selectedConnection.IpAddress;
            IsReadOnly = selectedConnection.IsReadOnly;
        }

        /// <summary>
        /// Reads the stored rows and compares them with the current list using equality: entries
        /// only in the list are added, entries only in the store are deleted, and entries in both
        /// are updated.
        /// </summary>
        void RecentConnectionsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var initialConnections = preferencesStore.All<RemoteRackConnection>(new RemoteRackConnection()).ToList();
            var addedConnections = RecentConnections.Except(initialConnections);
            preferencesStore.AddMany(addedConnections);
            var removedConnections = initialConnections.Except(RecentConnections).ToList();
            preferencesStore.DeleteMany(removedConnections);
            var updatedConnections = RecentConnections.Intersect(initialConnections);
            preferencesStore.UpdateMany(updatedConnections);
        }

        void ExecuteConnectRemote(String s)
        {
            // Reset so a cancel from an earlier attempt does not linger.
            Canceled = false;
            RemoteRackConnection connection = new RemoteRackConnection { Id = Guid.NewGuid(), IpAddress = ConnectionAddress, UserName = UserName, IsReadOnly = IsReadOnly, LastUsed = DateTime.UtcNow };
            String connectionString = GetRemoteConfigConnectionString();
            UI.Busy(() => Connect(connection, connectionString, Password), waitCursor: true);
        }

        void ExecuteCancelConnectRemote(String s)
        {
            // Closes the dialog with a false result after flagging the cancel.
            Canceled = true;
            UI.CloseDialog<IRemoteConnectorWindow>(false);
        }

        void Connect(RemoteRackConnection connection, String connectionString, String password)
        {
            Boolean success;
            String error;
            // Declared before the delegate is assigned so the delegate can refer to itself and
            // unsubscribe.
            Action systemRecordRetrievedHandler = null;
            try
            {
                // Runs on every NewDatabase event until a SystemRecord is found. It then copies
                // the rack name, records the connection on the UI thread and unsubscribes; if no
                // record is found, it stays subscribed.
                systemRecordRetrievedHandler = delegate
                {
                    SystemRecord systemRecord = onlineStore.All<SystemRecord>(new SystemRecord()).SingleOrDefault();
                    if (systemRecord != null)
                    {
                        connection.RackName = systemRecord.RackName;
                        UI.Update(() => RecordRecentConnection(connection));
                        onlineStore.NewDatabase -= systemRecordRetrievedHandler;
                    }
                };
                onlineStore.NewDatabase += systemRecordRetrievedHandler;
                success = RemoteConnectorFactory.Get().Connect(connectionString, String.Empty, connection.UserName, password, connection.IsReadOnly);
                // The user-facing error is read even on success; it is shown only when success is
                // false.
                error = RemoteConnectorFactory.Get().GetConnectionUserError();
            }
            catch (Exception e)
            {
                e.Log("Failed to connect to remote rack");
                success = false;
                error = e.Message;
            }
            // On success the handler stays subscribed so the rack name can arrive after the dialog
            // closes. On failure it is removed so this attempt is never recorded later.
            if (success)
            {
                UI.CloseDialog<IRemoteConnectorWindow>(true);
            }
            else
            {
                onlineStore.NewDatabase -= systemRecordRetrievedHandler;
                UI.Update(() => ConnectionErrorMessage = error);
            }
        }
    }
}
