// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam.Model
{
    using System.Collections.Generic;

    /// <summary>
    /// A set of node data and link data taken from a model, as copied to or pasted from the
    /// clipboard.
    /// </summary>
    public interface IDataCollection
    {
        IEnumerable<object> Nodes { get; }

        IEnumerable<object> Links { get; }
    }
}
