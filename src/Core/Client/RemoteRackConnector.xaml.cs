/*
 * Code-behind for two windows: a password-setting viewer that only loads its XAML, and a remote
 * rack connector that copies its password box into a RemoteConnectionViewModel data context on
 * each change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using Normevex.Core.Domain;
using Fluent;
using Normevex.Core.Interfaces;
using Normevex.Core.Client.ViewModels;

namespace Normevex.Core.Client
{
    public partial class SetPasswordsViewer : Window, ISetPasswordsViewer
    {
        public SetPasswordsViewer()
        {
            InitializeComponent();
        }
    }
    public partial class RemoteRackConnectorViewer : Window, IRemoteConnectorWindow
    {
        public RemoteRackConnectorViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always reports false; nothing in this class records a cancellation, however the window
        /// is closed.
        /// </summary>
        public bool Canceled
        {
            get { return false; }
        }

        /// <summary>
        /// Hands the password typed on to the connection, which the rack admits by it.
        /// </summary>
        private void Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            (DataContext as RemoteConnectionViewModel).Password = Password.Password;
        }
    }
}
