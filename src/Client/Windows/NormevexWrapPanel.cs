/*
 * A wrap panel that sets an AtGlance control's vertical scale according to whether its children
 * fit on one row. The AtGlanceReference property stores its value in a static field shared by
 * every instance, and each measure pass sums the children's desired widths to pick the scale.
 */
using System.Windows;
using System.Windows.Controls;

namespace Normevex.Client.Windows
{
    public class NormevexWrapPanel : WrapPanel
    {
        /// <summary>
        /// Because this field is static, the last non-null reference set on any panel is the
        /// control that every panel scales.
        /// </summary>
        private static AtGlance glanceCtrlRef = null;

        #region dependency property AtGlanceReferenceProperty
        public static readonly DependencyProperty AtGlanceReferenceProperty =
                    DependencyProperty.Register("AtGlanceReference", typeof(AtGlance), typeof(NormevexWrapPanel),
                        new FrameworkPropertyMetadata((AtGlance)null, IsAtGlanceRefChanged));
        #endregion

        public AtGlance AtGlanceReference
        {
            get { return (AtGlance)GetValue(AtGlanceReferenceProperty); }
            set { SetValue(AtGlanceReferenceProperty, value); }
        }

        #region Dependency Property Changed Functions
        private static void IsAtGlanceRefChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Null values are ignored, so clearing the property keeps the previous control.
            if (e.NewValue != null)
            {
                glanceCtrlRef = (AtGlance)e.NewValue;
            }
        }

        #endregion

        protected override Size MeasureOverride(Size availableSize)
        {          
            double totalDesiredWidthOfAllElements = 0.0;
            bool resetToSmallerSize = false;

            if (Children.Count > 0 && Orientation == Orientation.Horizontal)
            {
                foreach (UIElement element in Children)
                {
                    // DesiredSize comes from the previous measure, because base.MeasureOverride
                    // runs only afterwards. For example, with width 300 and children of 120, 120
                    // and 100, the sum reaches 240, then 340 > 300, so the loop stops and the
                    // scale becomes 1.0.
                    totalDesiredWidthOfAllElements += element.DesiredSize.Width;

                    if (totalDesiredWidthOfAllElements > availableSize.Width)
                    {
                        resetToSmallerSize = true;
                        break;
                    }
                }
            }
            // Until a panel is given a glance reference there is no control to scale.
            if (glanceCtrlRef == null)
            {
                return base.MeasureOverride(availableSize);
            }
            // Vertical orientation or an empty panel also reach this point with the flag false, so
            // they get a scale of 0.5.
            if (!resetToSmallerSize)
            {
                glanceCtrlRef.ScaleYValue = .50;
            }
            else
            {
                glanceCtrlRef.ScaleYValue = 1.0;
            }

            return base.MeasureOverride(availableSize);
        }
    }
}
