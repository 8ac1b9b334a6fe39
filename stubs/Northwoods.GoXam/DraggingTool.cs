// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam
{
    using System.Windows;

    /// <summary>
    /// Moves parts by dragging. Its drop events are raised from the diagram's own, while
    /// <see cref="AllowDrop"/> is set.
    /// </summary>
    public class DraggingTool
    {
        /// <summary>
        /// Whether drops on the diagram reach this tool. False by default.
        /// </summary>
        public bool AllowDrop { get; set; }

        public event DragEventHandler PreviewDrop;

        public event DragEventHandler Drop;

        internal void RaisePreviewDrop(object sender, DragEventArgs e)
        {
            var handler = this.PreviewDrop;
            if (this.AllowDrop && handler != null)
            {
                handler(sender, e);
            }
        }

        internal void RaiseDrop(object sender, DragEventArgs e)
        {
            var handler = this.Drop;
            if (this.AllowDrop && handler != null)
            {
                handler(sender, e);
            }
        }
    }
}
