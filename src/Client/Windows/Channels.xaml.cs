/*
 * Shows the channel bar graphs and derives the layout of a danger line from three inputs. Setting
 * ChannelsTemplateName chooses the line's visibility and the view orientation. Setting
 * MaxBarGraphHeight and MachineBorder fills two private dependency properties,
 * DangerLineCanvasBottom and DangerLineX2Location, through their change callbacks, so the line
 * follows whatever height and border the host sets. Hovering a bar graph button on a front panel
 * without an external mouse raises the ActiveItemChanged command for that button's parameter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.CommunicationDevice;


namespace Normevex.Client.Windows
{
    public partial class Channels : UserControl
    {
        public Channels()
        {
            InitializeComponent();
        }


        /// <summary>
        /// These two are registered without CLR wrappers; the MaxBarGraphHeight and MachineBorder
        /// callbacks below write them rather than callers setting them directly.
        /// </summary>
        private static DependencyProperty dangerLineCanvasBottom = DependencyProperty.Register("DangerLineCanvasBottom", typeof(double), typeof(Channels));
        private static DependencyProperty dangerLineX2Location = DependencyProperty.Register("DangerLineX2Location", typeof(double), typeof(Channels));

        private static DependencyProperty ChannelViewOrientationProperty = DependencyProperty.Register("ChannelViewOrientation", typeof(Orientation), typeof(Channels));
        private static DependencyProperty DangerLineVisibilityProperty = DependencyProperty.Register("DangerLineVisibility", typeof(Visibility), typeof(Channels));
        private static DependencyProperty DangerLineIsVisibleProperty = DependencyProperty.Register("DangerLineIsVisible", typeof(bool), typeof(Channels));
        /// <summary>
        /// Among these four properties, only this one has a change callback; it drives the other
        /// three.
        /// </summary>
        private static DependencyProperty ChannelsTemplateNameProperty = DependencyProperty.Register("ChannelsTemplateName", typeof(string), typeof(Channels), new PropertyMetadata(new PropertyChangedCallback(OnChannelsTemplateNamePropertyChanged)));

        public Orientation ChannelViewOrientation
        {
            get { return(Orientation)GetValue(ChannelViewOrientationProperty); }
            set { SetValue(ChannelViewOrientationProperty, value); }
        }
        public Visibility DangerLineVisibility
        {
            get { return (Visibility)GetValue(DangerLineVisibilityProperty); }
            set { SetValue(DangerLineVisibilityProperty, value); }
        }
        public bool DangerLineIsVisible
        {
            get { return (bool)GetValue(DangerLineIsVisibleProperty); }
            set { SetValue(DangerLineIsVisibleProperty, value); }
        }
        public string ChannelsTemplateName
        {
            get { return (string)GetValue(ChannelsTemplateNameProperty); }
            set { SetValue(ChannelsTemplateNameProperty, value); }
        }
        private static void OnChannelsTemplateNamePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The new value is read back from the object rather than from e. A null or empty name
            // leaves the other three properties as they were, and so does a name that matches none
            // of the three views.
            if (d.GetValue(ChannelsTemplateNameProperty).IsNotNull() && d.GetValue(ChannelsTemplateNameProperty).ToString() != string.Empty)
            {
                string templateName = d.GetValue(ChannelsTemplateNameProperty).ToString();
                // Halt and Isolated give the same result, a visible danger line and a horizontal
                // layout. NoHalt hides the line (Hidden, so it keeps its space) and stacks the
                // view vertically.
                if (ChannelViewTypes.Halt.Name() == templateName)
                {
                    d.SetValue(DangerLineIsVisibleProperty, true);
                    d.SetValue(DangerLineVisibilityProperty, Visibility.Visible);
                    d.SetValue(ChannelViewOrientationProperty, Orientation.Horizontal);
                }
                else if (ChannelViewTypes.NoHalt.Name() == templateName)
                {
                    d.SetValue(DangerLineIsVisibleProperty, false);
                    d.SetValue(DangerLineVisibilityProperty, Visibility.Hidden);
                    d.SetValue(ChannelViewOrientationProperty, Orientation.Vertical);
                }
                else if (ChannelViewTypes.Isolated.Name() == templateName)
                {
                    d.SetValue(DangerLineIsVisibleProperty, true);
                    d.SetValue(DangerLineVisibilityProperty, Visibility.Visible);
                    d.SetValue(ChannelViewOrientationProperty, Orientation.Horizontal);
                }
            }
        }




        private static DependencyProperty maxBarGraphHeight = DependencyProperty.Register("MaxBarGraphHeight", typeof(double), typeof(Channels), new PropertyMetadata(0.0,new PropertyChangedCallback(OnMaxBarGraphHeightChanged)));
        public double MaxBarGraphHeight
        {
            get { return (double)GetValue(maxBarGraphHeight); }
            set { SetValue(maxBarGraphHeight, value); }
        }

        private static void OnMaxBarGraphHeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The as-cast yields null for any other owner, and the type test that follows rejects
            // null.
            var chart = d as Channels;
            if(chart is Channels)
            {
                double height = Convert.ToDouble(chart.GetValue(maxBarGraphHeight));
                // Positive heights are cut by a third, so the danger line sits at 67% of the
                // height: 300 gives a part of 99 and a bottom of 201. Zero or negative heights
                // pass through unchanged.
                if (height > 0)
                {
                    double part = height * 0.33;
                    height -= part;
                }
                chart.SetValue(dangerLineCanvasBottom, height);
            }
        }
        private static DependencyProperty machineBorder = DependencyProperty.Register("MachineBorder", typeof(double), typeof(Channels), new PropertyMetadata(0.0,new PropertyChangedCallback(OnMachineBorderChanged)));
        public double MachineBorder
        {
            get { return (double)GetValue(machineBorder); }
            set { SetValue(machineBorder, value); }
        }

        private static void OnMachineBorderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = d as Channels;
            if (chart is Channels)
            {
                // The X2 end of the danger line is MachineBorder passed through Minus(7), and it
                // is recomputed on each border change.
                chart.SetValue(dangerLineX2Location, chart.MachineBorder.Minus(7));
            }
        }

        private void barGraphButton_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover acts as selection only on a front panel with no external mouse; otherwise
            // entering a button does nothing. The button's CommandParameter is the command
            // argument, and the button itself is the command target.
            if (Device.FrontPanel && !Device.ExternalMouse)
            {
                NormevexCommands.ActiveItemChanged.Execute((sender as Button).CommandParameter, sender as Button) ;
            }
        }
    }
}
