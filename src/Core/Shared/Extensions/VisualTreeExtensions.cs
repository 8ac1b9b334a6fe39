using System.Windows;
using System.Windows.Media;

namespace Normevex.Shared.Extensions
{
    /// <summary>
    /// Finding the parts of a control in its visual tree.
    /// </summary>
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// The first element of type T below the element (breadth first), or null.
        /// </summary>
        public static T GetChild<T>(this DependencyObject element) where T : DependencyObject
        {
            var queue = new System.Collections.Generic.Queue<DependencyObject>();
            queue.Enqueue(element);
            while (queue.Count > 0)
            {
                var parent = queue.Dequeue();
                for (var i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
                {
                    var child = VisualTreeHelper.GetChild(parent, i);
                    var found = child as T;
                    if (found != null)
                    {
                        return found;
                    }
                    queue.Enqueue(child);
                }
            }
            return null;
        }
    }
}
