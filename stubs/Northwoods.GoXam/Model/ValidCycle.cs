// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam.Model
{
    /// <summary>
    /// Which cycles a graph model lets its links make.
    /// </summary>
    public enum ValidCycle
    {
        /// <summary>
        /// Any link is accepted, whatever cycle it closes.
        /// </summary>
        All,

        /// <summary>
        /// A link that would close a directed cycle (including a link from a node to itself) is
        /// refused.
        /// </summary>
        NotDirected,
    }
}
