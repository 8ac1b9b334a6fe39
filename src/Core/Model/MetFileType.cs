namespace Normevex.Core.Model
{
    /// <summary>
    /// What a .met file holds. The value is written into the file's header, so a file of one kind
    /// is not read as another.
    /// </summary>
    public enum MetFileType
    {
        /// <summary>
        /// Any .met file; a reader that does not check the kind validates with this.
        /// </summary>
        MetFile = 0,

        /// <summary>
        /// A rack configuration saved by the Setup application.
        /// </summary>
        SafeEx01 = 1,

        /// <summary>
        /// The measurements of the simulator application.
        /// </summary>
        Simulator = 2,

        /// <summary>
        /// A simulator file that the front panel plays.
        /// </summary>
        SIM = 3,

        /// <summary>
        /// Diagnostics data saved by the front panel: configuration, events, modules and values.
        /// </summary>
        Data = 4,

        /// <summary>
        /// The functional safety lock file of a rack.
        /// </summary>
        FunctionalSafetyLockFile = 5,

        /// <summary>
        /// A hardware support (licence) file.
        /// </summary>
        HardwareSupport = 6,

        /// <summary>
        /// A template database.
        /// </summary>
        Templates = 7,

        /// <summary>
        /// The template list of the template editor.
        /// </summary>
        TemplateList = 8
    }
}
