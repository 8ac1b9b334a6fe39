// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam
{
    /// <summary>
    /// The part for one node data.
    /// </summary>
    public class Node : Part
    {
        public Node(object data)
            : base(data)
        {
        }
    }
}
