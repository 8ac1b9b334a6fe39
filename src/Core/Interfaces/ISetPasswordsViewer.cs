namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// The dialog that sets the administrator and view-only passwords.
    /// </summary>
    public interface ISetPasswordsViewer
    {
    }
}
