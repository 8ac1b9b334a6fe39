namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// The passwords of a rack: the administrator (Configuration) and view-only passwords, and the
    /// passwords of the remote-view and remote-configuration accounts of the front panel.
    /// </summary>
    public enum PasswordType
    {
        Configuration,
        View,
        Remoting,
        RemotingConfig
    }
}
