namespace Normevex.Core.Utilities
{
    /// <summary>
    /// The names under which remote viewers log on to the panel.
    /// </summary>
    public static class RemoteDataServer
    {
        public const string RemoteUserDisplayName = "Setpoint Remote User";
        public const string RemoteUserDescription = "Views the rack's data from a remote client";
        public const string RemoteGroupDescription = "Users that may view the rack remotely";
    }
}
