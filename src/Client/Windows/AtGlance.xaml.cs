/*
 * Code-behind for a user control that exposes a template name and several sizing values as
 * dependency properties and handles two UI events. Once loaded, it logs the hosting window's name
 * at debug level. On a front-panel device with no external mouse, hovering over a button runs the
 * ActiveItemChanged command. Each Viewbox is hidden when it loads and is shown again after a short
 * delay.
 */
using System;
using System.Dynamic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Extensions;

namespace Normevex.Client.Windows
{
    /// <summary>
    /// Interaction logic for AtGlance.xaml
    /// </summary>
    public partial class AtGlance : UserControl
    {
        public AtGlance()
        {
            InitializeComponent();
            // The parent window is looked up only after Loaded, because before that the control
            // may not yet be inside a window.
            this.Loaded += AtGlance_Loaded;
        }

        void AtGlance_Loaded(object sender, RoutedEventArgs e)
        {
            var window = Window.GetWindow(this);
            Log.AtDebug(window.Name);
        }


        #region DependencyProperty

        private static DependencyProperty ChannelsTemplateNameProperty = DependencyProperty.Register("ChannelsTemplateName", typeof(string), typeof(AtGlance));
        public string ChannelsTemplateName
        {
            get { return (string)GetValue(ChannelsTemplateNameProperty); }
            set { SetValue(ChannelsTemplateNameProperty, value); }
        }


        private static DependencyProperty ScaleYValueProperty = DependencyProperty.Register("ScaleYValue", typeof(Double), typeof(AtGlance));
        public double ScaleYValue
        {
            get { return Convert.ToDouble(GetValue(ScaleYValueProperty)); }
            set { SetValue(ScaleYValueProperty, value); }
        }

        private static DependencyProperty initialWindowHeight = DependencyProperty.Register("InitialWindowHeight", typeof(Double), typeof(AtGlance));
        public double InitialWindowHeight
        {
            get { return Convert.ToDouble(GetValue(initialWindowHeight)); }
            set { SetValue(initialWindowHeight, value); }
        }

        private static DependencyProperty initialDetailsWindowHeight = DependencyProperty.Register("InitialDetailsWindowHeight", typeof(Double), typeof(AtGlance));
        public double InitialDetailsWindowHeight
        {
            get { return Convert.ToDouble(GetValue(initialDetailsWindowHeight)); }
            set { SetValue(initialDetailsWindowHeight, value); }
        }

        private static DependencyProperty initialWindowWidth = DependencyProperty.Register("InitialWindowWidth", typeof(Double), typeof(AtGlance));
        public double InitialWindowWidth
        {
            get { return Convert.ToDouble(GetValue(initialWindowWidth)); }
            set { SetValue(initialWindowWidth, value); }
        }

        private static DependencyProperty initialDetailsWindowWidth = DependencyProperty.Register("InitialDetailsWindowWidth", typeof(Double), typeof(AtGlance));
        public double InitialDetailsWindowWidth
        {
            get { return Convert.ToDouble(GetValue(initialDetailsWindowWidth)); }
            set { SetValue(initialDetailsWindowWidth, value); }
        }

        #endregion DependencyProperty

        void Button_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hovering changes the active item only on a front panel with no external mouse, so on
            // such a device moving over a button selects it. When a mouse is attached, hovering
            // does nothing here. The button's CommandParameter is passed on together with the
            // button itself.
            if (Device.FrontPanel && !Device.ExternalMouse)
            {
                NormevexCommands.ActiveItemChanged.Execute((sender as Button).CommandParameter, sender as Button);
            }
        }

        /// <summary>
        /// Hides the Viewbox as soon as it loads and shows it again only after a 50 ms pause, so it
        /// first appears after that delay rather than during its first layout. Hidden, unlike
        /// Collapsed, keeps its space in the layout meanwhile.
        /// </summary>
        private void Viewbox_Loaded(object sender, RoutedEventArgs e)
        {         
            (sender as Viewbox).Visibility = Visibility.Hidden;
            Task.Factory.StartAction(() =>
            {
                Thread.Sleep(50);
                // After the sleep, visibility is set back through UI.Update at Normal dispatcher
                // priority.
                UI.Update(() =>
                {
                    (sender as Viewbox).Visibility = Visibility.Visible;
                }, priority: DispatcherPriority.Normal);
            });
        }
    }
}
