namespace Normevex.Core.Domain
{
    /// <summary>
    /// A record that belongs to one channel of the module in one slot; both numbers count from 0.
    /// </summary>
    public interface ISlotChannel
    {
        int SlotNumber { get; }

        int ChannelNumber { get; }
    }
}
