namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// The DataContext of the password dialog: Cancel tells the caller, once the dialog has
    /// closed, whether the user cancelled it.
    /// </summary>
    public interface IPassword
    {
        bool Cancel { get; set; }
    }
}
