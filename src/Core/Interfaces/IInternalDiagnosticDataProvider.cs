namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// Gathers the client's own diagnostic figures (stores, memory, data age) as text.
    /// </summary>
    public interface IInternalDiagnosticDataProvider
    {
        /// <summary>
        /// The figures as they are now, one entry per figure.
        /// </summary>
        string GetDiagnosticData();
    }
}
