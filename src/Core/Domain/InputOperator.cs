using System.ComponentModel;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// How an input block combines the states of its channels; the description is the name the
    /// truth tables and the block's help go by.
    /// </summary>
    public enum InputOperator
    {
        [Description("All")]
        ForAll = 0,

        [Description("Any")]
        ForAny = 1,

        [Description("AnyXYPair")]
        ForAnyXY = 2,

        [Description("AnyXYPairAlertAndDanger3oo4")]
        ForAnyXYAlertDanger = 3
    }
}
