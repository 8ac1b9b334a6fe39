namespace Normevex.Core.Domain
{
    /// <summary>
    /// The outcome of the manufacturing test of one channel.
    /// </summary>
    public enum AutomatedTestResultChannel
    {
        NoError,
        DClevelIsOut,
        ACNoiselevelTooHigh,
        BothDCAndACErrors
    }
}
