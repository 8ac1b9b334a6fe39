namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// The dialog that connects to a remote rack, registered with UI.RegisterDialog.
    /// </summary>
    public interface IRemoteConnectorWindow
    {
    }
}
