// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam
{
    /// <summary>
    /// The part for one link data.
    /// </summary>
    public class Link : Part
    {
        public Link(object data)
            : base(data)
        {
        }
    }
}
