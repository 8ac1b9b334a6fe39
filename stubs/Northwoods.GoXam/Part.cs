// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam
{
    /// <summary>
    /// What a diagram shows for one node or link data, and what the user selects.
    /// </summary>
    public abstract class Part
    {
        protected Part(object data)
        {
            this.Data = data;
        }

        /// <summary>
        /// The node or link data the part stands for.
        /// </summary>
        public object Data { get; private set; }
    }
}
