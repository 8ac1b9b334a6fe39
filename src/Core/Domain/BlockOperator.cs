namespace Normevex.Core.Domain
{
    /// <summary>
    /// The operation of an operator block of the relay logic.
    /// </summary>
    public enum BlockOperator
    {
        And = 0,

        Or = 1,

        /// <summary>
        /// The name the add menu uses for And.
        /// </summary>
        AND = And,

        /// <summary>
        /// The name the add menu uses for Or.
        /// </summary>
        OR = Or
    }
}
