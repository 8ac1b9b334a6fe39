namespace Normevex.Client {
    public partial class Strings {
        
        public static string NotificationTitle {
            get {
                return ResourceManager.GetString("NotificationTitle", resourceCulture);
            }
        }
        
        public static string NoTimedFaultDefeatAndFaultNonLatching {
            get {
                return ResourceManager.GetString("NoTimedFaultDefeatAndFaultNonLatching", resourceCulture);
            }
        }
        
        public static string NoTimeFaultDefeatAndFaultLatching {
            get {
                return ResourceManager.GetString("NoTimeFaultDefeatAndFaultLatching", resourceCulture);
            }
        }
        
        public static string NotNegativeError {
            get {
                return ResourceManager.GetString("NotNegativeError", resourceCulture);
            }
        }
        
        public static string NotOK {
            get {
                return ResourceManager.GetString("NotOK", resourceCulture);
            }
        }
        
        public static string NotOkSeverity {
            get {
                return ResourceManager.GetString("NotOkSeverity", resourceCulture);
            }
        }
        
        public static string NotOKVotesTrue {
            get {
                return ResourceManager.GetString("NotOKVotesTrue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Swapped.
        /// </summary>
        public static string NotSwapped {
            get {
                return ResourceManager.GetString("NotSwapped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Tripped.
        /// </summary>
        public static string NotTripped {
            get {
                return ResourceManager.GetString("NotTripped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Unit.
        /// </summary>
        public static string NoUnit {
            get {
                return ResourceManager.GetString("NoUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Update.
        /// </summary>
        public static string NoUpdate {
            get {
                return ResourceManager.GetString("NoUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No valid licenses found to apply.
        /// </summary>
        public static string NoValidLicensesToApply {
            get {
                return ResourceManager.GetString("NoValidLicensesToApply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NTP IP Address.
        /// </summary>
        public static string NtpIPAddress {
            get {
                return ResourceManager.GetString("NtpIPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NTP Status.
        /// </summary>
        public static string NtpStatus {
            get {
                return ResourceManager.GetString("NtpStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NTP Synchronization Failure.
        /// </summary>
        public static string NtpSyncFailure {
            get {
                return ResourceManager.GetString("NtpSyncFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        public static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NX.
        /// </summary>
        public static string NX {
            get {
                return ResourceManager.GetString("NX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset.
        /// </summary>
        public static string Offset {
            get {
                return ResourceManager.GetString("Offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset Away from Rod Reversal.
        /// </summary>
        public static string OffsetAway {
            get {
                return ResourceManager.GetString("OffsetAway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset Towards Rod Reversal.
        /// </summary>
        public static string OffsetTowards {
            get {
                return ResourceManager.GetString("OffsetTowards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string OkButton {
            get {
                return ResourceManager.GetString("OkButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK limit voltage is too close to zero volts.
        /// </summary>
        public static string OKLimitTooCloseToZeroVolts {
            get {
                return ResourceManager.GetString("OKLimitTooCloseToZeroVolts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On.
        /// </summary>
        public static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On Channel.
        /// </summary>
        public static string OnChannel {
            get {
                return ResourceManager.GetString("OnChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One.
        /// </summary>
        public static string One {
            get {
                return ResourceManager.GetString("One", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 100.
        /// </summary>
        public static string OneHundred {
            get {
                return ResourceManager.GetString("OneHundred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        public static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Filter Modbus Map.
        /// </summary>
        public static string OpenFilterModbusMap {
            get {
                return ResourceManager.GetString("OpenFilterModbusMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Menu.
        /// </summary>
        public static string OpenMenu {
            get {
                return ResourceManager.GetString("OpenMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Relationship Pane.
        /// </summary>
        public static string OpenRelationshipPane {
            get {
                return ResourceManager.GetString("OpenRelationshipPane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open SETPOINT Normevex File.
        /// </summary>
        public static string OpenSetpointNormevexFile {
            get {
                return ResourceManager.GetString("OpenSetpointNormevexFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Modbus Map.
        /// </summary>
        public static string OpenTitleImportModbusMap {
            get {
                return ResourceManager.GetString("OpenTitleImportModbusMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operator.
        /// </summary>
        public static string Operator {
            get {
                return ResourceManager.GetString("Operator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Or.
        /// </summary>
        public static string Or {
            get {
                return ResourceManager.GetString("Or", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orbit.
        /// </summary>
        public static string Orbit {
            get {
                return ResourceManager.GetString("Orbit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orbit Time Base.
        /// </summary>
        public static string OrbitTimeBase {
            get {
                return ResourceManager.GetString("OrbitTimeBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ORBP.
        /// </summary>
        public static string ORBP {
            get {
                return ResourceManager.GetString("ORBP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order.
        /// </summary>
        public static string Order {
            get {
                return ResourceManager.GetString("Order", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order Options.
        /// </summary>
        public static string OrderOptions {
            get {
                return ResourceManager.GetString("OrderOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order #1-6.
        /// </summary>
        public static string OrdersFormat {
            get {
                return ResourceManager.GetString("OrdersFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order #1-2.
        /// </summary>
        public static string OrdersFormatTwoDecimals {
            get {
                return ResourceManager.GetString("OrdersFormatTwoDecimals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When the &apos;Record Waveforms synchronously with 0XOrder&apos; field is checked, then the Order#0 field cannot be empty. Set Order#0 to the desired phase trigger event order. Setting Order#0 can be accomplished using a Phase Trigger Event such as Phase trigger #1.
        /// </summary>
        public static string OrderZeroCannotBeEmpty {
            get {
                return ResourceManager.GetString("OrderZeroCannotBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Or.
        /// </summary>
        public static string OrHelp {
            get {
                return ResourceManager.GetString("OrHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orientation.
        /// </summary>
        public static string Orientation {
            get {
                return ResourceManager.GetString("Orientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An OR block performs a logical OR operation on up to 4 inputs.  Each input can be inverted if required.  The OR block produces a single output that may be inverted to produce an OR or NOR (NOT OR) output.
        /// </summary>
        public static string OrOperatorBlockHelp {
            get {
                return ResourceManager.GetString("OrOperatorBlockHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is the OR operator instance used to OR logic conditions such as Fault, Alarm, Danger, OK, or Recorder Event flags?.
        /// </summary>
        public static string OrOperatorBlockTableName {
            get {
                return ResourceManager.GetString("OrOperatorBlockTableName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orthogonal (90 Deg).
        /// </summary>
        public static string OrthogonalTransducers {
            get {
                return ResourceManager.GetString("OrthogonalTransducers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OS Build Number.
        /// </summary>
        public static string OSBuildNumber {
            get {
                return ResourceManager.GetString("OSBuildNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OS Major Revision.
        /// </summary>
        public static string OSMajorRevision {
            get {
                return ResourceManager.GetString("OSMajorRevision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OS Minor Revision.
        /// </summary>
        public static string OSMinorRevision {
            get {
                return ResourceManager.GetString("OSMinorRevision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OS Service Pack.
        /// </summary>
        public static string OSRevision {
            get {
                return ResourceManager.GetString("OSRevision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Out.
        /// </summary>
        public static string Out {
            get {
                return ResourceManager.GetString("Out", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Out Of Band.
        /// </summary>
        public static string OutOfBand {
            get {
                return ResourceManager.GetString("OutOfBand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output.
        /// </summary>
        public static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output Impedence.
        /// </summary>
        public static string OutputImpedence {
            get {
                return ResourceManager.GetString("OutputImpedence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output Impedence (mA/V).
        /// </summary>
        public static string OutputImpedenceValue {
            get {
                return ResourceManager.GetString("OutputImpedenceValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output Type.
        /// </summary>
        public static string OutputType {
            get {
                return ResourceManager.GetString("OutputType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Over.
        /// </summary>
        public static string Over {
            get {
                return ResourceManager.GetString("Over", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P1.
        /// </summary>
        public static string P1 {
            get {
                return ResourceManager.GetString("P1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P2.
        /// </summary>
        public static string P2 {
            get {
                return ResourceManager.GetString("P2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic Packet Header count is near depleted.
        /// </summary>
        public static string PacketHeaderPoolAlmostEmpty {
            get {
                return ResourceManager.GetString("PacketHeaderPoolAlmostEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cross channel asynchronous waveform recording enabled but channel options aren&apos;t available.
        /// </summary>
        public static string PairedAsyncWaveformConfigurationCheck {
            get {
                return ResourceManager.GetString("PairedAsyncWaveformConfigurationCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cross channel waveform recording enabled but channel option isn&apos;t available.
        /// </summary>
        public static string PairedWaveformConfigurationCheck {
            get {
                return ResourceManager.GetString("PairedWaveformConfigurationCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parent.
        /// </summary>
        public static string Parent {
            get {
                return ResourceManager.GetString("Parent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parent Type.
        /// </summary>
        public static string ParentType {
            get {
                return ResourceManager.GetString("ParentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parity.
        /// </summary>
        public static string Parity {
            get {
                return ResourceManager.GetString("Parity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Part Number.
        /// </summary>
        public static string PartNumber {
            get {
                return ResourceManager.GetString("PartNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pass.
        /// </summary>
        public static string Pass {
            get {
                return ResourceManager.GetString("Pass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password:.
        /// </summary>
        public static string Password1 {
            get {
                return ResourceManager.GetString("Password1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Old Password:.
        /// </summary>
        public static string Password2 {
            get {
                return ResourceManager.GetString("Password2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password Forgotten.
        /// </summary>
        public static string PasswordForgotten {
            get {
                return ResourceManager.GetString("PasswordForgotten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This rack has been configured with a Primary SAM Administrator Password.  If this password has been forgotten, contact the SETPOINT Support hotline .
        /// </summary>
        public static string PasswordForgottenMessage {
            get {
                return ResourceManager.GetString("PasswordForgottenMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The passwords entered do not match. Please try again.
        /// </summary>
        public static string PasswordMatchCheckFailed {
            get {
                return ResourceManager.GetString("PasswordMatchCheckFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter the password for the currently logged in user.
        /// </summary>
        public static string PasswordPrompt {
            get {
                return ResourceManager.GetString("PasswordPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating front panel requires administrative access; please provide rack username and password to obtain administrative access.
        /// </summary>
        public static string PasswordRequiredForFSRack {
            get {
                return ResourceManager.GetString("PasswordRequiredForFSRack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect password. Please try again..
        /// </summary>
        public static string PasswordRetry {
            get {
                return ResourceManager.GetString("PasswordRetry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have attempted to log in too often in the past 10 min.
        ///PPlease wait 10 minutes and retry..
        /// </summary>
        public static string PasswordRetryExceeded {
            get {
                return ResourceManager.GetString("PasswordRetryExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste.
        /// </summary>
        public static string Paste {
            get {
                return ResourceManager.GetString("Paste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste Failed.
        /// </summary>
        public static string PasteFailed {
            get {
                return ResourceManager.GetString("PasteFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path.
        /// </summary>
        public static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peak.
        /// </summary>
        public static string Peak {
            get {
                return ResourceManager.GetString("Peak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peak and RMS.
        /// </summary>
        public static string PeakAndRMS {
            get {
                return ResourceManager.GetString("PeakAndRMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peak-to-peak.
        /// </summary>
        public static string PeakToPeak {
            get {
                return ResourceManager.GetString("PeakToPeak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Change.
        /// </summary>
        public static string PercentChange {
            get {
                return ResourceManager.GetString("PercentChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %Change.
        /// </summary>
        public static string PercentChangeFormat {
            get {
                return ResourceManager.GetString("PercentChangeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %.
        /// </summary>
        public static string PercentFormat {
            get {
                return ResourceManager.GetString("PercentFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personality is outdated..
        /// </summary>
        public static string PersonalityOutOfDate {
            get {
                return ResourceManager.GetString("PersonalityOutOfDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HD Disk Space Available.
        /// </summary>
        public static string PerSpaceRemainHDDisk {
            get {
                return ResourceManager.GetString("PerSpaceRemainHDDisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SD Flash Memory Space Available.
        /// </summary>
        public static string PerSpaceRemainSDDisk {
            get {
                return ResourceManager.GetString("PerSpaceRemainSDDisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speed.
        /// </summary>
        public static string PhaseTrigger {
            get {
                return ResourceManager.GetString("PhaseTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phase trigger assignment needs to be checked prior to restart.
        /// </summary>
        public static string PhaseTriggerAssignmentCheckError {
            get {
                return ResourceManager.GetString("PhaseTriggerAssignmentCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phase Trigger Association.
        /// </summary>
        public static string PhaseTriggerAssociation {
            get {
                return ResourceManager.GetString("PhaseTriggerAssociation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phase trigger change of speed too great.
        /// </summary>
        public static string PhaseTriggerDeltaSpeedError {
            get {
                return ResourceManager.GetString("PhaseTriggerDeltaSpeedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phase Trigger lost for more than 5 seconds.
        /// </summary>
        public static string PhaseTriggerLost {
            get {
                return ResourceManager.GetString("PhaseTriggerLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phase trigger speed exceeded accepted limits, max limit is 12000 RPM.
        /// </summary>
        public static string PhaseTriggerOverSpeedError {
            get {
                return ResourceManager.GetString("PhaseTriggerOverSpeedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phase Trigger Required.
        /// </summary>
        public static string PhaseTriggerRequired {
            get {
                return ResourceManager.GetString("PhaseTriggerRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phase Triggers.
        /// </summary>
        public static string PhaseTriggers {
            get {
                return ResourceManager.GetString("PhaseTriggers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phase trigger is required for current configuration.
        /// </summary>
        public static string PhaseTriggerUnassigned {
            get {
                return ResourceManager.GetString("PhaseTriggerUnassigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phase trigger speed lower limit violated, type PhaseTrigger.
        /// </summary>
        public static string PhaseTriggerUnderSpeedError {
            get {
                return ResourceManager.GetString("PhaseTriggerUnderSpeedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pin to Piston Length (inch(m)).
        /// </summary>
        public static string PinToPistonLength {
            get {
                return ResourceManager.GetString("PinToPistonLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pin to Xdcr Length (inch(m)).
        /// </summary>
        public static string PinToTransducerLength {
            get {
                return ResourceManager.GetString("PinToTransducerLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pin to Xdcr length must be smaller than or equal to pin to Piston length.
        /// </summary>
        public static string PinToXdcrPinToPistonLengthCheckError {
            get {
                return ResourceManager.GetString("PinToXdcrPinToPistonLengthCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Piston and Rod Weight.
        /// </summary>
        public static string PistonAndRodWeight {
            get {
                return ResourceManager.GetString("PistonAndRodWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Piston Angle (Degrees).
        /// </summary>
        public static string PistonAngle {
            get {
                return ResourceManager.GetString("PistonAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Piston Bottom Clearance Length (inch(m)).
        /// </summary>
        public static string PistonBottomClearanceLength {
            get {
                return ResourceManager.GetString("PistonBottomClearanceLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Piston Clearance (mil(µm)).
        /// </summary>
        public static string PistonClearance {
            get {
                return ResourceManager.GetString("PistonClearance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Piston Top Clearance Length (inch(m)).
        /// </summary>
        public static string PistonTopClearanceLength {
            get {
                return ResourceManager.GetString("PistonTopClearanceLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Path.
        /// </summary>
        public static string PITagSubstitutionHeader_ChannelPath {
            get {
                return ResourceManager.GetString("PITagSubstitutionHeader_ChannelPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Type.
        /// </summary>
        public static string PITagSubstitutionHeader_ChannelType {
            get {
                return ResourceManager.GetString("PITagSubstitutionHeader_ChannelType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Scale Maximum.
        /// </summary>
        public static string PITagSubstitutionHeader_FullScaleMaximum {
            get {
                return ResourceManager.GetString("PITagSubstitutionHeader_FullScaleMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Place Holders.
        /// </summary>
        public static string PlaceHolders {
            get {
                return ResourceManager.GetString("PlaceHolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polar.
        /// </summary>
        public static string Polar {
            get {
                return ResourceManager.GetString("Polar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polarity.
        /// </summary>
        public static string Polarity {
            get {
                return ResourceManager.GetString("Polarity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decreasing.
        /// </summary>
        public static string PoleCountDecreasing {
            get {
                return ResourceManager.GetString("PoleCountDecreasing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speed Direction.
        /// </summary>
        public static string PoleCountDirection {
            get {
                return ResourceManager.GetString("PoleCountDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increasing.
        /// </summary>
        public static string PoleCountIncreasing {
            get {
                return ResourceManager.GetString("PoleCountIncreasing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poles.
        /// </summary>
        public static string Poles {
            get {
                return ResourceManager.GetString("Poles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poll Waveforms.
        /// </summary>
        public static string PollWaveforms {
            get {
                return ResourceManager.GetString("PollWaveforms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rod Position.
        /// </summary>
        public static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position (inch(m)).
        /// </summary>
        public static string PositionScalingUnits {
            get {
                return ResourceManager.GetString("PositionScalingUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Positive.
        /// </summary>
        public static string Positive {
            get {
                return ResourceManager.GetString("Positive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power 1 lost, set &apos;Monitor Power&apos; to No.
        /// </summary>
        public static string Power1Lost {
            get {
                return ResourceManager.GetString("Power1Lost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power 2 lost, set &apos;Monitor Power&apos; to No.
        /// </summary>
        public static string Power2Lost {
            get {
                return ResourceManager.GetString("Power2Lost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peak-Peak and RMS.
        /// </summary>
        public static string PPPeakAndRMS {
            get {
                return ResourceManager.GetString("PPPeakAndRMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing firmware upgrade.
        /// </summary>
        public static string PreparingFirmwareUpgrade {
            get {
                return ResourceManager.GetString("PreparingFirmwareUpgrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process will continue in {0} seconds.  Press Cancel now to stop (not recommended) or continue all other tasks.
        /// </summary>
        public static string PressCancelInTenSecondsFPCalibration {
            get {
                return ResourceManager.GetString("PressCancelInTenSecondsFPCalibration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process will continue in {0} seconds.  Press Cancel now to stop the front panel update (recommended if the front panel has a Setpoint 5000 PI version less than 3.12) or continue.
        /// </summary>
        public static string PressCancelInTenSecondsFPUpdate {
            get {
                return ResourceManager.GetString("PressCancelInTenSecondsFPUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Press Continue to not wait for process to finish.
        /// </summary>
        public static string PressContinueToNotWait {
            get {
                return ResourceManager.GetString("PressContinueToNotWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pressure.
        /// </summary>
        public static string PressureTitle {
            get {
                return ResourceManager.GetString("PressureTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prev Page.
        /// </summary>
        public static string PrevPage {
            get {
                return ResourceManager.GetString("PrevPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary.
        /// </summary>
        public static string Primary {
            get {
                return ResourceManager.GetString("Primary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The admin password for the targeted rack is not available.  Refer to SWP-037569.
        /// </summary>
        public static string PrimarySAMAdministratorPasswordNotSet {
            get {
                return ResourceManager.GetString("PrimarySAMAdministratorPasswordNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driver.
        /// </summary>
        public static string ProbeDriver {
            get {
                return ResourceManager.GetString("ProbeDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process Variable.
        /// </summary>
        public static string ProcessVariable {
            get {
                return ResourceManager.GetString("ProcessVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process Variable (FSR))
        ///.
        /// </summary>
        public static string ProcessVariableFSR {
            get {
                return ResourceManager.GetString("ProcessVariableFSR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process Variables.
        /// </summary>
        public static string ProcessVariables {
            get {
                return ResourceManager.GetString("ProcessVariables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Vin FSR is out of range..
        /// </summary>
        public static string ProcessVariableScaleInputOutOfRange {
            get {
                return ResourceManager.GetString("ProcessVariableScaleInputOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Production.
        /// </summary>
        public static string Production {
            get {
                return ResourceManager.GetString("Production", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending Front Panel Configuration.
        /// </summary>
        public static string ProgressConfigSend {
            get {
                return ResourceManager.GetString("ProgressConfigSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turning Display Power Off....
        /// </summary>
        public static string ProgressDisplayPowerOff {
            get {
                return ResourceManager.GetString("ProgressDisplayPowerOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upgrading Firmware ({0}%).
        /// </summary>
        public static string ProgressFirmware {
            get {
                return ResourceManager.GetString("ProgressFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating Front Panel Firmware.
        /// </summary>
        public static string ProgressFrontPanelUpdates {
            get {
                return ResourceManager.GetString("ProgressFrontPanelUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running Rack Test ({0}%).
        /// </summary>
        public static string ProgressRackTest {
            get {
                return ResourceManager.GetString("ProgressRackTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting Configuration from Rack.
        /// </summary>
        public static string ProgressSave {
            get {
                return ResourceManager.GetString("ProgressSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Projection.
        /// </summary>
        public static string Projection {
            get {
                return ResourceManager.GetString("Projection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties.
        /// </summary>
        public static string Properties {
            get {
                return ResourceManager.GetString("Properties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property.
        /// </summary>
        public static string Property {
            get {
                return ResourceManager.GetString("Property", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proximity Units.
        /// </summary>
        public static string ProximityUnits {
            get {
                return ResourceManager.GetString("ProximityUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PT Test Result.
        /// </summary>
        public static string PtTestResult {
            get {
                return ResourceManager.GetString("PtTestResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to R/C.
        /// </summary>
        public static string R_C {
            get {
                return ResourceManager.GetString("R_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack.
        /// </summary>
        public static string Rack {
            get {
                return ResourceManager.GetString("Rack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ComExpress Rack Failure.
        /// </summary>
        public static string Rack_ComExpressFailure {
            get {
                return ResourceManager.GetString("Rack_ComExpressFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack Fault.
        /// </summary>
        public static string Rack_Fault {
            get {
                return ResourceManager.GetString("Rack_Fault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack Inhibited.
        /// </summary>
        public static string Rack_Inhibited {
            get {
                return ResourceManager.GetString("Rack_Inhibited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack Power1.
        /// </summary>
        public static string Rack_Power1 {
            get {
                return ResourceManager.GetString("Rack_Power1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack Power2.
        /// </summary>
        public static string Rack_Power2 {
            get {
                return ResourceManager.GetString("Rack_Power2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack Reset Schedule.
        /// </summary>
        public static string Rack_Reset {
            get {
                return ResourceManager.GetString("Rack_Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SD Card Busy.
        /// </summary>
        public static string Rack_SDCardBusy {
            get {
                return ResourceManager.GetString("Rack_SDCardBusy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SD Card Failed.
        /// </summary>
        public static string Rack_SDCardFailed {
            get {
                return ResourceManager.GetString("Rack_SDCardFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SD Card Full.
        /// </summary>
        public static string Rack_SDCardFull {
            get {
                return ResourceManager.GetString("Rack_SDCardFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SD Card Locked.
        /// </summary>
        public static string Rack_SDCardLocked {
            get {
                return ResourceManager.GetString("Rack_SDCardLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SD Card Present.
        /// </summary>
        public static string Rack_SDCardPresent {
            get {
                return ResourceManager.GetString("Rack_SDCardPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack Special Alarm Inhibit.
        /// </summary>
        public static string Rack_SpecialAlarmInhibit {
            get {
                return ResourceManager.GetString("Rack_SpecialAlarmInhibit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack System Time Failure.
        /// </summary>
        public static string Rack_SystemTime {
            get {
                return ResourceManager.GetString("Rack_SystemTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack Trip Multiply.
        /// </summary>
        public static string Rack_TripMultiply {
            get {
                return ResourceManager.GetString("Rack_TripMultiply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack At a Glance.
        /// </summary>
        public static string RackAtGlance {
            get {
                return ResourceManager.GetString("RackAtGlance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At A Glance Layout.
        /// </summary>
        public static string RackAtGlanceLayoutViewModel {
            get {
                return ResourceManager.GetString("RackAtGlanceLayoutViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reconfiguration can only be completed when a rack is connected..
        /// </summary>
        public static string RackConnectionRequired {
            get {
                return ResourceManager.GetString("RackConnectionRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obsolete Data.
        /// </summary>
        public static string RackErrorStatus_ObsoleteData {
            get {
                return ResourceManager.GetString("RackErrorStatus_ObsoleteData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack IP Address.
        /// </summary>
        public static string RackIPAddress {
            get {
                return ResourceManager.GetString("RackIPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack Name.
        /// </summary>
        public static string RackName {
            get {
                return ResourceManager.GetString("RackName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to system name tag value is changed, this might conflict with &apos;system&apos; value in the TCP Time service, if system tag value is also changed, the time service operation could be affected; if system name value is changed back it will be reset to &apos;system&apos;.
        /// </summary>
        public static string RackNameCheck {
            get {
                return ResourceManager.GetString("RackNameCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to क्षेत्रब्लॉक1-D!,,()[].?”’.
        /// </summary>
        public static string RackNameInvalidCharacters {
            get {
                return ResourceManager.GetString("RackNameInvalidCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack Name is not set.
        /// </summary>
        public static string RackNameIsNotSet {
            get {
                return ResourceManager.GetString("RackNameIsNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack is in Simulator mode.  IP address and Connect settings are disabled..
        /// </summary>
        public static string RackSimulatorMode {
            get {
                return ResourceManager.GetString("RackSimulatorMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack Time.
        /// </summary>
        public static string RackTime {
            get {
                return ResourceManager.GetString("RackTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ramp Angle (Deg/Sec).
        /// </summary>
        public static string RampAngle {
            get {
                return ResourceManager.GetString("RampAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ramp Angle.
        /// </summary>
        public static string RampFormat {
            get {
                return ResourceManager.GetString("RampFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ramp Rate (Int/Sec).
        /// </summary>
        public static string RampRate {
            get {
                return ResourceManager.GetString("RampRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End.
        /// </summary>
        public static string RangeEnd {
            get {
                return ResourceManager.GetString("RangeEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start location should be less than the end location.
        /// </summary>
        public static string RangeError {
            get {
                return ResourceManager.GetString("RangeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public static string RangeStart {
            get {
                return ResourceManager.GetString("RangeStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rcm.
        /// </summary>
        public static string RCM {
            get {
                return ResourceManager.GetString("RCM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recorder Bw HD.
        /// </summary>
        public static string RcvdBndwthHD {
            get {
                return ResourceManager.GetString("RcvdBndwthHD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recorder Bw SD.
        /// </summary>
        public static string RcvdBndwthSD {
            get {
                return ResourceManager.GetString("RcvdBndwthSD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read.
        /// </summary>
        public static string read {
            get {
                return ResourceManager.GetString("read", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read/Write.
        /// </summary>
        public static string readwrite {
            get {
                return ResourceManager.GetString("readwrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot.
        /// </summary>
        public static string Reboot {
            get {
                return ResourceManager.GetString("Reboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot Command Failed.
        /// </summary>
        public static string RebootCommandFailed {
            get {
                return ResourceManager.GetString("RebootCommandFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot Command Succeeded.
        /// </summary>
        public static string RebootCommandSucceeded {
            get {
                return ResourceManager.GetString("RebootCommandSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot front panel.
        /// </summary>
        public static string RebootFrontPanel {
            get {
                return ResourceManager.GetString("RebootFrontPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recent Connections.
        /// </summary>
        public static string RecentConnections {
            get {
                return ResourceManager.GetString("RecentConnections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aluminum.
        /// </summary>
        public static string RecipAluminumMaterial {
            get {
                return ResourceManager.GetString("RecipAluminumMaterial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asset Based.
        /// </summary>
        public static string RecipAssetBased {
            get {
                return ResourceManager.GetString("RecipAssetBased", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cast Iron.
        /// </summary>
        public static string RecipCastIronMaterial {
            get {
                return ResourceManager.GetString("RecipCastIronMaterial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration is not correct, channel type is not assigned..
        /// </summary>
        public static string RecipChannelTypeNotAssignedError {
            get {
                return ResourceManager.GetString("RecipChannelTypeNotAssignedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crank Angle (Degrees).
        /// </summary>
        public static string RecipCrankAngle {
            get {
                return ResourceManager.GetString("RecipCrankAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cylinder.
        /// </summary>
        public static string RecipCylinder {
            get {
                return ResourceManager.GetString("RecipCylinder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displaced Volume (cc).
        /// </summary>
        public static string RecipDisplacedVolume {
            get {
                return ResourceManager.GetString("RecipDisplacedVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Wheel.
        /// </summary>
        public static string RecipEventWheel {
            get {
                return ResourceManager.GetString("RecipEventWheel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frame Type.
        /// </summary>
        public static string RecipFrameType {
            get {
                return ResourceManager.GetString("RecipFrameType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instrument Based.
        /// </summary>
        public static string RecipInstrumentBased {
            get {
                return ResourceManager.GetString("RecipInstrumentBased", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout Model.
        /// </summary>
        public static string RecipLayoutModel {
            get {
                return ResourceManager.GetString("RecipLayoutModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parts Mass (kg).
        /// </summary>
        public static string RecipPartsMass {
            get {
                return ResourceManager.GetString("RecipPartsMass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Piston Material.
        /// </summary>
        public static string RecipPistonMaterial {
            get {
                return ResourceManager.GetString("RecipPistonMaterial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rod Position.
        /// </summary>
        public static string RecipRodPosition {
            get {
                return ResourceManager.GetString("RecipRodPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steel.
        /// </summary>
        public static string RecipSteelMaterial {
            get {
                return ResourceManager.GetString("RecipSteelMaterial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Throw.
        /// </summary>
        public static string RecipThrow {
            get {
                return ResourceManager.GetString("RecipThrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average Throw.
        /// </summary>
        public static string RecipThrowAverage {
            get {
                return ResourceManager.GetString("RecipThrowAverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal Throw.
        /// </summary>
        public static string RecipThrowHorizontal {
            get {
                return ResourceManager.GetString("RecipThrowHorizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instant Throw.
        /// </summary>
        public static string RecipThrowInstant {
            get {
                return ResourceManager.GetString("RecipThrowInstant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Throw Type.
        /// </summary>
        public static string RecipThrowType {
            get {
                return ResourceManager.GetString("RecipThrowType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertical Throw.
        /// </summary>
        public static string RecipThrowVertical {
            get {
                return ResourceManager.GetString("RecipThrowVertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to V-Frame Throw.
        /// </summary>
        public static string RecipThrowVFrame {
            get {
                return ResourceManager.GetString("RecipThrowVFrame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Records.
        /// </summary>
        public static string Records {
            get {
                return ResourceManager.GetString("Records", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference 1.
        /// </summary>
        public static string Reference {
            get {
                return ResourceManager.GetString("Reference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to References  define the signal used as the reference for a logic timer opreator instance. References  can be a transducer configured as a Key Phaser or  Phase reference type, a NOT gate Output, a relay block, a variable,  such as a flag or boolean with true/false operator or a phase trigger channel..
        /// </summary>
        public static string ReferenceDataTable {
            get {
                return ResourceManager.GetString("ReferenceDataTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to References.
        /// </summary>
        public static string References {
            get {
                return ResourceManager.GetString("References", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Format.
        /// </summary>
        public static string RegisterDataFormat {
            get {
                return ResourceManager.GetString("RegisterDataFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End #.
        /// </summary>
        public static string RegisterEnd {
            get {
                return ResourceManager.GetString("RegisterEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start #.
        /// </summary>
        public static string RegisterStart {
            get {
                return ResourceManager.GetString("RegisterStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string RegisterType {
            get {
                return ResourceManager.GetString("RegisterType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relationship Map.
        /// </summary>
        public static string RelationshipMap {
            get {
                return ResourceManager.GetString("RelationshipMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relationship Type.
        /// </summary>
        public static string RelationshipType {
            get {
                return ResourceManager.GetString("RelationshipType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relationship Types.
        /// </summary>
        public static string RelationshipTypes {
            get {
                return ResourceManager.GetString("RelationshipTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relay.
        /// </summary>
        public static string Relay {
            get {
                return ResourceManager.GetString("Relay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relay activated.
        /// </summary>
        public static string RelayActivated {
            get {
                return ResourceManager.GetString("RelayActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relay Active.
        /// </summary>
        public static string RelayActive {
            get {
                return ResourceManager.GetString("RelayActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relay de-activated.
        /// </summary>
        public static string RelayDeActivated {
            get {
                return ResourceManager.GetString("RelayDeActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relay {0}{1} has a relay failure and needs to be checked.
        /// </summary>
        public static string RelayFailure {
            get {
                return ResourceManager.GetString("RelayFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relay Name.
        /// </summary>
        public static string RelayName {
            get {
                return ResourceManager.GetString("RelayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relay Output.
        /// </summary>
        public static string RelayOutput {
            get {
                return ResourceManager.GetString("RelayOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relays.
        /// </summary>
        public static string Relays {
            get {
                return ResourceManager.GetString("Relays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Release Status.
        /// </summary>
        public static string ReleaseStatus {
            get {
                return ResourceManager.GetString("ReleaseStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grants administrative access remotely..
        /// </summary>
        public static string RemoteAdminGroupDescription {
            get {
                return ResourceManager.GetString("RemoteAdminGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Config.
        /// </summary>
        public static string RemoteConfig {
            get {
                return ResourceManager.GetString("RemoteConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack requires version 1.15 firmware or later to do remote configuration.
        /// </summary>
        public static string RemoteConfigNotSupported {
            get {
                return ResourceManager.GetString("RemoteConfigNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grants basic admin access remotely..
        /// </summary>
        public static string RemoteGroupDescription {
            get {
                return ResourceManager.GetString("RemoteGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Rack Connection.
        /// </summary>
        public static string RemoteRackConnectionTitle {
            get {
                return ResourceManager.GetString("RemoteRackConnectionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Rack IP Address.
        /// </summary>
        public static string RemoteRackIPAddress {
            get {
                return ResourceManager.GetString("RemoteRackIPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote User Access.
        /// </summary>
        public static string RemoteUserAccess {
            get {
                return ResourceManager.GetString("RemoteUserAccess", resourceCulture);
            }
        }
    }
}
