namespace Normevex.Core.Domain
{
    /// <summary>
    /// The outcome of one manufacturing test of a module.
    /// </summary>
    public enum AutomatedTestResultRack
    {
        Pass,
        Fail
    }
}
