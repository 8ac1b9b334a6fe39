namespace Normevex.Core.Service.Adapter
{
    /// <summary>
    /// The names under which remote configuration clients log on to the panel.
    /// </summary>
    public static class RemoteProtocolService
    {
        public const string RemoteUserConfigDisplayName = "Setpoint Remote Administrator";
        public const string RemoteUserConfigDescription = "Configures the rack from a remote client";
        public const string RemoteAdminGroupDescription = "Users that may configure the rack remotely";
    }
}
