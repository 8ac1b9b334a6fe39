namespace Normevex.Core.Domain
{
    /// <summary>
    /// The alarm level an input block reacts to.
    /// </summary>
    public enum Severity
    {
        Off = 0,

        Alert = 1,

        Danger = 2
    }
}
