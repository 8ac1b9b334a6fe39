namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// The dialog that asks for the administrator password; its DataContext is an IPassword.
    /// </summary>
    public interface IPasswordViewer
    {
    }
}
