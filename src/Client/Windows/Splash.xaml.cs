/*
 * Splash window exposing the image path, assembly version and a list of available upgrades for
 * binding. The constructor starts a background task that fetches the upgrades and marshals the
 * additions back to the UI thread. A mouse click hides the window rather than closing it.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Extensions;

namespace Normevex.Client.Windows
{
    public partial class Splash
    {
        public Splash()
        {
            ImageName = @"PCSplash.png";
            Upgrades = new ObservableCollection<string>();
            InitializeComponent();
            Task.Factory.StartNew(() => UpdateRevisions());
        }

        public ObservableCollection<string> Upgrades { get; set; }

        private void UpdateRevisions()
        {
            var upgrades = new AvailableRevision().GetAvailableUpgrades();


            var action = new Action(
                () => { foreach (var upgrade in upgrades) Upgrades.Add(upgrade.Key + @" (" + upgrade.Value.Item1 + @")"); });


            // Changes to the ObservableCollection update bound controls, so the adds run on the
            // window's dispatcher rather than on the task's thread.
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, action);
        }

        public string ApplicationType { get; set; }

        public string Version
        {
            get { return GetType().Assembly.GetName().Version.ToString(); }
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Hide();
        }

        public string ImageName { get; set; }

        public string ImagePath
        {
            get
            {
                return Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), ImageName);
            }
        }
    }
}
