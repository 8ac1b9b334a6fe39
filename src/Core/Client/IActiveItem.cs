namespace Normevex.Core.Client
{
    /// <summary>
    /// An item of a display that can be the one the user works with: the details screen sets
    /// ActiveItem on the item it shows and clears it on the one it showed before.
    /// </summary>
    public interface IActiveItem
    {
        bool ActiveItem { get; set; }
    }
}
