namespace Normevex.Core.Model
{
    /// <summary>
    /// The kind of record that an asset id names (a channel that measures an asset), as in
    /// Guid&lt;IAsset&gt;.Empty.
    /// </summary>
    public interface IAsset
    {
    }
}
