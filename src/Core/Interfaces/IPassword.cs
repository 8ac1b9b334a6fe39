namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// The DataContext of the password dialog: once the dialog has closed, Password holds what the
    /// user typed and Cancel tells the caller whether the user cancelled it.
    /// </summary>
    public interface IPassword
    {
        string Password { get; set; }

        bool Cancel { get; set; }
    }
}
