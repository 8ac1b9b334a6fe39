// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam
{
    using System.Windows;

    /// <summary>
    /// The part for one node data. Its attached properties are set on the elements of a node
    /// template: where the node stands, and which elements are its ports and may start or end a
    /// link that the user draws.
    /// </summary>
    public class Node : Part
    {
        public static readonly DependencyProperty LocationProperty =
            DependencyProperty.RegisterAttached("Location", typeof(Point), typeof(Node), new FrameworkPropertyMetadata(new Point(), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty PortIdProperty =
            DependencyProperty.RegisterAttached("PortId", typeof(string), typeof(Node), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty LinkableFromProperty =
            DependencyProperty.RegisterAttached("LinkableFrom", typeof(bool), typeof(Node), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty LinkableToProperty =
            DependencyProperty.RegisterAttached("LinkableTo", typeof(bool), typeof(Node), new FrameworkPropertyMetadata(false));

        public Node(object data)
            : base(data)
        {
        }

        public static Point GetLocation(DependencyObject element)
        {
            return (Point)element.GetValue(LocationProperty);
        }

        public static void SetLocation(DependencyObject element, Point value)
        {
            element.SetValue(LocationProperty, value);
        }

        public static string GetPortId(DependencyObject element)
        {
            return (string)element.GetValue(PortIdProperty);
        }

        public static void SetPortId(DependencyObject element, string value)
        {
            element.SetValue(PortIdProperty, value);
        }

        public static bool GetLinkableFrom(DependencyObject element)
        {
            return (bool)element.GetValue(LinkableFromProperty);
        }

        public static void SetLinkableFrom(DependencyObject element, bool value)
        {
            element.SetValue(LinkableFromProperty, value);
        }

        public static bool GetLinkableTo(DependencyObject element)
        {
            return (bool)element.GetValue(LinkableToProperty);
        }

        public static void SetLinkableTo(DependencyObject element, bool value)
        {
            element.SetValue(LinkableToProperty, value);
        }
    }
}
