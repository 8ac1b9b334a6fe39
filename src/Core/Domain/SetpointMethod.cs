namespace Normevex.Core.Domain
{
    /// <summary>
    /// How a setpoint's level is set.
    /// </summary>
    public enum SetpointMethod
    {
        NotSet = 0,

        NotApplicable = 1,

        Off = 2,

        MinMax = 3,

        Scan = 4,

        User = 5
    }
}
