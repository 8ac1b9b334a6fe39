namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// A record with a place on a record diagram; the diagram sets X and Y when it adds the
    /// record's node.
    /// </summary>
    public interface ILocatable
    {
        double X { get; set; }

        double Y { get; set; }
    }
}
