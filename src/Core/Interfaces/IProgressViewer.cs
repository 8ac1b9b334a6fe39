namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// The progress dialog, shown through UI.ShowDialog with a Progress as its DataContext.
    /// </summary>
    public interface IProgressViewer
    {
    }
}
