/*
 * Splash window for bindings, sized and titled by Device.FrontPanel. On a front panel it is 800 by
 * 600 with the title hidden; otherwise it is 666 by 500 with the title shown.
 */
using Normevex.Core.CommunicationDevice;
using System;
using System.IO;
using System.Reflection;
using System.Windows;

namespace Normevex.Client.Windows
{
    /// <summary>
    /// Interaction logic for SplashFrontPanel.xaml
    /// </summary>
    public partial class SplashFrontPanel
    {
        public SplashFrontPanel()
        {
            InitializeComponent();
        }

        public string ApplicationType { get; set; }

        public string ImageName { get; set; }

        public string ImagePath
        {
            // ImageName is not set in this class, so the image resolves next to the assembly under
            // whatever name the caller assigns.
            get { return Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), ImageName); }
        }

        public string Version { get { return GetType().Assembly.GetName().Version.ToString(); } }

        public Visibility TitleVisibility
        {
            get 
            {
                return Device.FrontPanel ? Visibility.Hidden : Visibility.Visible; 
            }
        }

        public int SplashWidth { get { return Device.FrontPanel ? 800 : 666;} }
        public int SplashHeight { get { return Device.FrontPanel ? 600 : 500; } }
    }
}
