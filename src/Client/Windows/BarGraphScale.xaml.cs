/*
 * Draws a vertical bar-graph scale on a canvas: tick marks at eleven heights on both sides, two
 * vertical edges, and a center line at tick 6 whose length depends on the graph mode. DrawScale
 * runs only when StandardPositionGraph or ZeroPositionGraph changes. Their callbacks first set the
 * two center-line lengths, and DrawScale then clears the canvas and adds every line again.
 * GetTickBottomPosition turns a tick index into a Canvas.Bottom offset, and InitialWindowHeight,
 * set to 160 in the constructor, gives the height of the vertical edges.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
    
namespace Normevex.Client.Windows
{
    public partial class BarGraphScale : UserControl
    {
        /// <summary>
        /// Keyed by dependency property name. The constructor adds the three names with the value
        /// false, and Add would throw if the same name were added twice.
        /// </summary>
        Dictionary<string, bool > initialized = new Dictionary<string, bool>();
       
        /// <summary>
        /// Starting value for InitialWindowHeight. GetTickBottomPosition uses its own literal 160,
        /// so changing one does not change the other.
        /// </summary>
        private double INITIALWINDOWHEIGHT = 160;
        /// <summary>
        /// The x end points of the tick 6 lines on the left and right. They stay 0 until one of the
        /// graph-type callbacks sets them.
        /// </summary>
        private double leftCenterLineLength;
        private double rightCenterLineLength;
        private Canvas canvas;

        private LinearGradientBrush graphTickMarkHorizontalLineBrush;
        private LinearGradientBrush graphVerticleScaleLineBrush;
        private LinearGradientBrush graphTickMarkBottomTicksHorizontalLineBrush;
        private LinearGradientBrush graphTickMarkTopTicksHorizontalLineBrush;

        public BarGraphScale()
        {
            InitializeComponent();
            // Content must be a Canvas, or the cast throws. All drawing goes into this canvas.
            canvas =(Canvas) Content;
            // The brushes come from the control's resources, so the XAML must define all four
            // keys; a missing key leaves its field null.
            graphTickMarkHorizontalLineBrush = (LinearGradientBrush)this.Resources["graphTickMarkHorizontalLineBrush"];
            graphVerticleScaleLineBrush = (LinearGradientBrush)this.Resources["graphVerticleScaleLineBrush"];
            graphTickMarkBottomTicksHorizontalLineBrush = (LinearGradientBrush)this.Resources["graphTickMarkBottomTicksHorizontalLineBrush"];
            graphTickMarkTopTicksHorizontalLineBrush = (LinearGradientBrush)this.Resources["graphTickMarkTopTicksHorizontalLineBrush"];
            
            initialized.Add(initialWindowHeight.Name, false);
            initialized.Add(standardPositionGraph.Name, false);
            initialized.Add(zeroPositionGraph.Name, false);
            // Sets the edge height before any drawing. The vertical edges read this value each
            // time DrawScale runs.
            InitialWindowHeight = INITIALWINDOWHEIGHT;
        }

        /// <summary>
        /// Both graph-type properties default to false, and WPF calls the change callback only when
        /// the value actually changes. Setting either one to false on a fresh control therefore
        /// draws nothing; one must become true for the first draw to happen.
        /// </summary>
        private static DependencyProperty standardPositionGraph = DependencyProperty.Register("StandardPositionGraph", typeof(Boolean), typeof(BarGraphScale), new UIPropertyMetadata(false, new PropertyChangedCallback(OnGraphTypeChangedStandardBargraph)));
        public bool ZeroPositionGraph
        {
            get { return  (bool) GetValue(zeroPositionGraph); }
            set { SetValue(zeroPositionGraph, value); }
        }

        private static DependencyProperty zeroPositionGraph = DependencyProperty.Register("ZeroPositionGraph", typeof(Boolean), typeof(BarGraphScale), new UIPropertyMetadata(false, new PropertyChangedCallback(OnGraphTypeChangedZeroPositionBargraph)));
        public bool StandardPositionGraph
        {
            get { return (bool)GetValue(standardPositionGraph); }
            set { SetValue(standardPositionGraph, value); }
        }

        /// <summary>
        /// Runs on every change of ZeroPositionGraph. Turned on, the left center line reaches x 57,
        /// across the whole scale, making index 6 a full-width zero line; the right one runs back
        /// from 57 to nearly 0. Turned off, index 6 gets the normal-length ticks again.
        /// </summary>
        public static void OnGraphTypeChangedZeroPositionBargraph(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            BarGraphScale bgs = source as BarGraphScale;
            bgs.LeftCenterLineLength = (bool)e.NewValue ? 57 : 8;
            bgs.RightCenterLineLength = (bool)e.NewValue ? .0001 : 48.9;
            bgs.DrawScale();
        }

        /// <summary>
        /// Ignores the new value. Any change of StandardPositionGraph, on or off, restores the
        /// normal center-line ends (8 on the left, 48.9 on the right) and redraws.
        /// </summary>
        public static void OnGraphTypeChangedStandardBargraph(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            BarGraphScale bgs = source as BarGraphScale;
            bgs.LeftCenterLineLength = 8;
            bgs.RightCenterLineLength = 48.9;   
            bgs.DrawScale();
        }

        /// <summary>
        /// Rebuilds the whole scale, and clearing first keeps repeated calls from piling up lines.
        /// Left ticks run from x 0.1 to 8 and right ticks from x 57 back to 48.9, so both stick
        /// inward from the edges at x 0 and 56.
        /// </summary>
        private void DrawScale()
        {
            System.Console.WriteLine("Drawing Scale");
            canvas.Children.Clear();
            //first draw the center tick marks 
            canvas.Children.Add(DrawHorizontalLine(2.8, .1, LeftCenterLineLength, GetTickBottomPosition(6), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, 57, RightCenterLineLength, GetTickBottomPosition(6), graphTickMarkHorizontalLineBrush));
            
            // now draw the left side markers
            canvas.Children.Add(DrawHorizontalLine(2.8, .1, 8, GetTickBottomPosition(10), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, .1, 8, GetTickBottomPosition(9), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, .1, 8, GetTickBottomPosition(8), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, .1, 8, GetTickBottomPosition(7), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, .1, LeftCenterLineLength, GetTickBottomPosition(6), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, .1, 8, GetTickBottomPosition(5), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, .1, 8, GetTickBottomPosition(4), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, .1, 8, GetTickBottomPosition(3), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, .1, 8, GetTickBottomPosition(2), graphTickMarkHorizontalLineBrush));
           
            //now draw the right side markers
            canvas.Children.Add(DrawHorizontalLine(2.8, 57, 48.9, GetTickBottomPosition(10), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, 57, 48.9, GetTickBottomPosition(9), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, 57, 48.9, GetTickBottomPosition(8), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, 57, 48.9, GetTickBottomPosition(7), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, 57, RightCenterLineLength, GetTickBottomPosition(6), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, 57, 48.9, GetTickBottomPosition(5), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, 57, 48.9, GetTickBottomPosition(4), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, 57, 48.9, GetTickBottomPosition(3), graphTickMarkHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, 57, 48.9, GetTickBottomPosition(2), graphTickMarkHorizontalLineBrush));
            
            //now draw the outside lines
            canvas.Children.Add(DrawVerticalLine(2, 56, 56, InitialWindowHeight, 0, graphVerticleScaleLineBrush));
            canvas.Children.Add(DrawVerticalLine(2, 0, 0, InitialWindowHeight, 0, graphVerticleScaleLineBrush));
            
            //now draw the top and bottom lines
            canvas.Children.Add(DrawHorizontalLine(2.8, -1, 8, GetTickBottomPosition(1), graphTickMarkBottomTicksHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, 57, 48.9, GetTickBottomPosition(1), graphTickMarkBottomTicksHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, -1, 8, GetTickBottomPosition(11), graphTickMarkTopTicksHorizontalLineBrush));
            canvas.Children.Add(DrawHorizontalLine(2.8, 57, 48.9, GetTickBottomPosition(11), graphTickMarkTopTicksHorizontalLineBrush));
        }

        /// <summary>
        /// Maps a tick index to a Canvas.Bottom offset on a 160-pixel scale split into 10 gaps of
        /// 16. Indexes 2 to 10 give 16 times (index - 1): for example, 6 gives 80 and 10 gives 144.
        /// Index 1 gives -0.5 and 11 gives 159, just inside the ends, and any other index falls
        /// through to 0.
        /// </summary>
        private double GetTickBottomPosition(int tickIndex)
        {
            int numTickMarks = 11;
            double tickMarkHeights = 160; //the max height of the canvas graph in pixels
            double tickMarks = numTickMarks - 1;
            double tickGaps = tickMarkHeights / tickMarks;

          
            switch (tickIndex)
            {
                case 1:         //.5  
                    return -.5;
                case 2:         //1
                    return tickGaps;
                case 3:         //2 
                    return tickGaps*2; 
                case 4:         //3         
                    return tickGaps*3;
                case 5:             //4
                    return tickGaps*4;
                case 6:            //5
                    return tickGaps*5;
                case 7:             //6
                    return tickGaps*6;
                case 8:             //7
                    return tickGaps*7;
                case 9:         //8
                    return tickGaps*8;
                case 10:            //9
                    return tickGaps*9;
                case 11:             //10
                    return tickMarkHeights-1;
              
            }
            return 0;
        }

        /// <summary>
        /// Only the x ends are set. Y1 and Y2 stay 0, so the line is horizontal and Canvas.Bottom
        /// alone sets its height.
        /// </summary>
        private Line DrawHorizontalLine(double strokeThickness, double X1, double X2, double canvasBottom, LinearGradientBrush brush)
        {
            Line line = new Line();
            line.StrokeThickness = strokeThickness; // give the line a thickness
            line.X1 = X1;
            line.X2 = X2;
            line.Stroke = brush; // assign the Stroke with a Gradient brush
            line.SetValue(Canvas.BottomProperty, canvasBottom);
            return line;
        }

        /// <summary>
        /// Runs from Y1 0 to Y2. With equal X1 and X2, as DrawScale passes them, the line is
        /// vertical and Y2 is its length.
        /// </summary>
        private Line DrawVerticalLine(double strokeThickness, double X1, double X2, double Y2, double canvasBottom, LinearGradientBrush brush)
        {
            Line line = new Line();

            line.StrokeThickness = strokeThickness; // give the line a thickness
            line.X1 = X1;
            line.X2 = X2;
            line.Y2 = Y2;
            line.Stroke = brush; // assign the Stroke with a Gradient brush
            line.SetValue(Canvas.BottomProperty, canvasBottom);
            return line;
        }
        public double InitialWindowHeight
        {
            get { return Convert.ToDouble(GetValue(initialWindowHeight)); }
            set { SetValue(initialWindowHeight, value); }
        }

        private static DependencyProperty initialWindowHeight = DependencyProperty.Register("InitialWindowHeight", typeof(Double), typeof(BarGraphScale));

        /// <summary>
        /// These two are plain properties, not dependency properties, so setting them does not
        /// redraw. The callbacks call DrawScale after changing them.
        /// </summary>
        public double LeftCenterLineLength
        {
            get { return leftCenterLineLength; }
            set { leftCenterLineLength = value; }
        }

        public double RightCenterLineLength
        {
            get { return rightCenterLineLength; }
            set { rightCenterLineLength = value; }
        }

    }
}
