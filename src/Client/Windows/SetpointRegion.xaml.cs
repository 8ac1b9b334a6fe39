/*
 * Draws a setpoint range as a pie-slice path of radius 50 and lets the user switch an inactive
 * setpoint on. Changing Minimum or Maximum, given in degrees, picks Scan or MinMax from the span
 * and redraws GoodRegion, unless the method is Off or User. Changing Method shows the Enable
 * button only for Off, and clicking Enable while Off switches to Scan.
 */
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using System.Windows.Media;
using System;
using Normevex.Core.Domain;
using Normevex.Core.Client;
using Normevex.Core;

namespace Normevex.Client.Windows
{
    public partial class SetpointRegion : UserControl
    {
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(float), typeof(SetpointRegion), new UIPropertyMetadata(0f, OnRangeChanged));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(float), typeof(SetpointRegion), new UIPropertyMetadata(0f, OnRangeChanged));
        public static readonly DependencyProperty MethodProperty = DependencyProperty.Register("Method", typeof(SetpointMethod), typeof(SetpointRegion), new UIPropertyMetadata(SetpointMethod.MinMax, OnMethodChanged));

        public SetpointRegion()
        {
            InitializeComponent();
        }

        public float Minimum
        {
            get { return (float)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public float Maximum
        {
            get { return (float)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public SetpointMethod Method
        {
            get { return (SetpointMethod)GetValue(MethodProperty); }
            set { SetValue(MethodProperty, value); }
        }

        private static void OnMethodChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            if (source is SetpointRegion cell)
            {
                if (cell.Method == SetpointMethod.Off)
                {
                    cell.Enable.Visibility = Visibility.Visible;
                }
                else
                {
                    cell.Enable.Visibility = Visibility.Collapsed;
                }
            }
        }

        private static void OnRangeChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var cell = source as SetpointRegion;
            // Off and User keep their method and the last drawn region. Spans over 180 degrees
            // become MinMax and all others Scan; assigning Method here also runs OnMethodChanged,
            // which collapses Enable.
            if (cell.Method != SetpointMethod.Off && cell.Method != SetpointMethod.User)
            {
                if (cell.Maximum - cell.Minimum > 180)
                {
                    cell.Method = SetpointMethod.MinMax;
                }
                else
                {
                    cell.Method = SetpointMethod.Scan;
                }
                // Angles run clockwise from the top because screen y points down: Minimum 0 and
                // Maximum 90 give (0,-50) and (50,0), a quarter slice on the right.
                double x1 = 50 * Math.Sin(ToRadians(cell.Minimum));
                double y1 = -50 * Math.Cos(ToRadians(cell.Minimum));
                double x2 = 50 * Math.Sin(ToRadians(cell.Maximum));
                double y2 = -50 * Math.Cos(ToRadians(cell.Maximum));
                // This value fills the sweep-direction slot of the arc, after the rotation 90 and
                // a large-arc flag fixed at 0. Scan (1) draws clockwise from Minimum to Maximum,
                // and MinMax (0) draws counter-clockwise.
                int smallArc = (cell.Method == SetpointMethod.Scan) ? 1 : 0;
                // Invariant culture keeps '.' as the decimal point, so commas in the path string
                // only separate coordinates.
                cell.GoodRegion.Data = Geometry.Parse(string.Format("M 0,0 L {0},{1} A 50,50 90 0 {2} {3},{4} Z",
                    x1.ToString(CultureInfo.InvariantCulture),
                    y1.ToString(CultureInfo.InvariantCulture),
                    smallArc.ToString(CultureInfo.InvariantCulture),
                    x2.ToString(CultureInfo.InvariantCulture),
                    y2.ToString(CultureInfo.InvariantCulture)
                ));
            }
        }

        private static double ToRadians(float degree)
        {
            return degree * (Math.PI / 180);
        }

        private void Enable_Click(object sender, RoutedEventArgs e)
        {
            Log.AtDebug("Click!!!!!!!!!!!");
            if (Method == SetpointMethod.Off)
            {
                // The callback run by the next line collapses Enable anyway. GoodRegion is not
                // redrawn until Minimum or Maximum changes.
                Enable.Visibility = Visibility.Hidden;
                Method = SetpointMethod.Scan;
            }
        }
    }
}
