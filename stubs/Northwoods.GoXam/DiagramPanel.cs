// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam
{
    using System.Windows;

    /// <summary>
    /// The area a <see cref="Diagram"/> lays its parts out in. Nothing is drawn here, so the
    /// bounds stay where they are put: a zero-size rectangle at the origin until set.
    /// </summary>
    public class DiagramPanel
    {
        /// <summary>
        /// The rectangle, in model coordinates, that the diagram's parts occupy.
        /// </summary>
        public Rect DiagramBounds { get; set; }
    }
}
