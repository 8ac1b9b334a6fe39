namespace Normevex.Core.Service
{
    /// <summary>
    /// Tells when a resource of the panel runs beyond its range.
    /// </summary>
    public interface IOverrangeDetector
    {
    }
}
