namespace Normevex.Core.Domain
{
    /// <summary>
    /// Where an input block of the relay logic reads its states from.
    /// </summary>
    public enum BlockInput
    {
        /// <summary>
        /// One channel of a slot.
        /// </summary>
        Channel = 0,

        /// <summary>
        /// The channels under a source tag (the whole rack by default), combined with
        /// node-redundancy AND.
        /// </summary>
        Node_Redundancy_and = 1,

        /// <summary>
        /// The name the add menu uses for a node-redundancy input.
        /// </summary>
        Source = Node_Redundancy_and
    }
}
