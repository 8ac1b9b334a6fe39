namespace Normevex.Core.Client
{
    /// <summary>
    /// How the channels of a bar graph are drawn: with the danger line and horizontal bars (Halt,
    /// Isolated) or without it, upright (NoHalt).
    /// </summary>
    public enum ChannelViewTypes
    {
        Halt,
        NoHalt,
        Isolated
    }
}
