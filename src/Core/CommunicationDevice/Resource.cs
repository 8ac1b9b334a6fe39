namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// What a request to a device reads or writes, and the kinds of events the rack reports.
    /// </summary>
    public enum Resource
    {
        /// <summary>The measurement values of the device.</summary>
        Data,

        /// <summary>The same as Data, under the name the maintenance screens use.</summary>
        DATA = Data,

        /// <summary>The configuration records of a module.</summary>
        Config,

        /// <summary>The device's clock, read as a Data record.</summary>
        Clock,

        /// <summary>The events of a module.</summary>
        Events,

        /// <summary>The event lists of the device.</summary>
        Eventlists,

        /// <summary>Events stored as text.</summary>
        EventTextStream,

        /// <summary>The mainboard self test.</summary>
        MainboardTest,

        /// <summary>Clears the held values of a channel.</summary>
        ResetHeldValues,

        /// <summary>Clears the latched statuses of a module.</summary>
        UnlatchStatus,

        /// <summary>Acknowledges the retrieved event log.</summary>
        AcknowlegeEventLogRetrieve,

        /// <summary>Acknowledges the alarm events.</summary>
        AcknowlegeEventAlarms,

        /// <summary>An alarm event.</summary>
        Alarm,

        /// <summary>A system event.</summary>
        System,

        /// <summary>Bypasses a channel, or ends its bypass.</summary>
        BORD,

        /// <summary>Setting the server's passwords.</summary>
        ServerPasswordsSet,

        /// <summary>A firmware image (a FirmwareImage record) for the module in a slot.</summary>
        Firmware,

        /// <summary>Makes the device collect its waveforms now.</summary>
        CollectWaveforms
    }
}
