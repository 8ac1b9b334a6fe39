namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// The keys under which the stores are registered and kept.
    /// </summary>
    public static class Stores
    {
        public const string Configuration = "Configuration";
        public const string Setpoint = "Setpoint";
        public const string Diagnostics = "Diagnostics";
        public const string RuntimeDefaults = "RuntimeDefaults";
        public const string Csv = "Csv";
        public const string Simulator = "Simulator";
        public const string MemorySimulator = "MemorySimulator";
        public const string SimulatorDefaults = "SimulatorDefaults";
        public const string Dynamic = "Dynamic";
        public const string Attachments = "Attachments";
        public const string Application = "Application";
        public const string Event = "Event";
    }
}
