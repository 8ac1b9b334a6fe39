// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam
{
    using System;

    /// <summary>
    /// Arguments of a diagram event; setting Handled stops what the diagram was about to do.
    /// </summary>
    public class DiagramEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }
}
