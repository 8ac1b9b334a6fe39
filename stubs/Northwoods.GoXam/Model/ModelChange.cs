// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam.Model
{
    /// <summary>
    /// What a <see cref="ModelChangedEventArgs"/> reports.
    /// </summary>
    public enum ModelChange
    {
        /// <summary>
        /// A property of a node or link data changed.
        /// </summary>
        ChangedProperty,

        /// <summary>
        /// A node data joined the model.
        /// </summary>
        AddedNode,

        /// <summary>
        /// A node data left the model.
        /// </summary>
        RemovedNode,

        /// <summary>
        /// A link data joined the model.
        /// </summary>
        AddedLink,

        /// <summary>
        /// A link data left the model.
        /// </summary>
        RemovedLink,

        /// <summary>
        /// The model's NodesSource was replaced.
        /// </summary>
        ChangedNodesSource,

        /// <summary>
        /// The model's LinksSource was replaced.
        /// </summary>
        ChangedLinksSource,

        /// <summary>
        /// A transaction was started.
        /// </summary>
        StartedTransaction,

        /// <summary>
        /// A transaction was committed.
        /// </summary>
        CommittedTransaction,
    }
}
