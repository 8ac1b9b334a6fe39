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

        /// <summary>
        /// The store that the simulator application edits: the simulator measurements and the
        /// virtual rack's module information with the modules, channels and measurements of its
        /// slots. It is the SimulatorDefaults store that ClientModule registers.
        /// </summary>
        public const string SimulatorMeasurement = SimulatorDefaults;

        /// <summary>
        /// The store that the debug and maintenance applications open and save, and that the
        /// maintenance relay details take their templates from: the Diagnostics store, the part
        /// the front panel's Application key plays in the front panel application.
        /// </summary>
        public const string Conditions = Diagnostics;

        /// <summary>
        /// The devices and their modules' information, from which a send to the rack learns which
        /// slots hold which modules: the Csv store.
        /// </summary>
        public const string ThisDevice = Csv;

        /// <summary>
        /// The configuration the client holds of the rack, read only, which a send of changes only
        /// compares against: the Diagnostics store.
        /// </summary>
        public const string DeviceConfig = Diagnostics;

        /// <summary>
        /// The configuration that the debug screen's test upload sends to the rack, in the front
        /// panel and maintenance applications that show that screen: the configuration they hold
        /// of the rack (the Diagnostics store).
        /// </summary>
        public const string Config = Diagnostics;

        /// <summary>
        /// The configuration that the Setup application edits: the Configuration store under the
        /// name its view models read it by.
        /// </summary>
        public const string Read = Configuration;

        /// <summary>
        /// The templates from which the Setup and template editor applications make records: the
        /// Setpoint store.
        /// </summary>
        public const string Post = Setpoint;

        /// <summary>
        /// The user's preferences (PreferenceModule's record types: remote rack connections and
        /// the scale type).
        /// </summary>
        public const string Preferences = "Preferences";

        /// <summary>
        /// The store the scale-type menu reads its choices from: the preferences.
        /// </summary>
        public const string Lookup = Preferences;

        /// <summary>
        /// The templates that records are made from (AddFrom's source): the Setpoint store.
        /// </summary>
        public const string FileStore = Setpoint;

        /// <summary>
        /// The front panel's view of the rack: its display configuration (trains, system record)
        /// and the values kept of it: the Diagnostics store.
        /// </summary>
        public const string Dynamic = Diagnostics;

        /// <summary>
        /// The devices and their modules' information, in memory: the Csv store.
        /// </summary>
        public const string Attachments = Csv;

        /// <summary>
        /// The store the front panel application opens and saves: the Diagnostics store.
        /// </summary>
        public const string Application = Diagnostics;

        /// <summary>
        /// The events the event screens list, in memory: the RuntimeDefaults store.
        /// </summary>
        public const string Event = RuntimeDefaults;

        /// <summary>
        /// The channel configuration the front panel shows, opens and saves: the Diagnostics store.
        /// </summary>
        public const string ChannelStore = Diagnostics;

        /// <summary>
        /// The information of the rack's modules, in memory with the devices: the Csv store.
        /// </summary>
        public const string ModuleInformationStore = Csv;

        /// <summary>
        /// The events kept of the rack, in memory: the RuntimeDefaults store.
        /// </summary>
        public const string StoredEventStore = RuntimeDefaults;

        /// <summary>
        /// The template catalogue that the template editor edits: the Setpoint store.
        /// </summary>
        public const string Domain = Setpoint;

        /// <summary>
        /// The store the template editor's scale-type screen reads: the preferences.
        /// </summary>
        public const string Recorder = Preferences;

        /// <summary>
        /// The events read from the modules' debug lists: the store of the events the event
        /// screens list (RuntimeDefaults).
        /// </summary>
        public const string EventViewStore = Event;

        /// <summary>
        /// The information of the connected rack's modules (ModuleInformation), which the debug
        /// list polls: the store that keeps it (Csv).
        /// </summary>
        public const string DeviceStore = ModuleInformationStore;

        /// <summary>
        /// The maintenance application's view of the rack's modules, whose licences a hardware
        /// support file changes: the devices and module information (Attachments, the Csv store).
        /// </summary>
        public const string LicenseStore = Attachments;

        /// <summary>
        /// The maintenance application's view of the rack's configuration and values, as the
        /// front panel's Dynamic (the Diagnostics store).
        /// </summary>
        public const string SystemConfiguration = Dynamic;

        /// <summary>
        /// The passwords set from this client, which the maintenance debug list shows: the
        /// SecurityManager's password store (the Csv store).
        /// </summary>
        public const string Security = Csv;

        /// <summary>
        /// The templates that a template file is read into when the database is repaired: the
        /// Setpoint store.
        /// </summary>
        public const string Templates = Setpoint;

        /// <summary>
        /// The standard library of transducers and other templates, kept in the machine's common
        /// data and read-only unless a repair opens it: the Setpoint store.
        /// </summary>
        public const string Standard = Setpoint;
    }
}
