namespace Normevex.Client {
    public partial class Strings {
        
        public static string EventSeverity {
            get {
                return ResourceManager.GetString("EventSeverity", resourceCulture);
            }
        }
        
        public static string EventSource {
            get {
                return ResourceManager.GetString("EventSource", resourceCulture);
            }
        }
        
        public static string EventType {
            get {
                return ResourceManager.GetString("EventType", resourceCulture);
            }
        }
        
        public static string EventTypeNotFound {
            get {
                return ResourceManager.GetString("EventTypeNotFound", resourceCulture);
            }
        }
        
        public static string ExecuteExit {
            get {
                return ResourceManager.GetString("ExecuteExit", resourceCulture);
            }
        }
        
        public static string ExecuteExitInstructions {
            get {
                return ResourceManager.GetString("ExecuteExitInstructions", resourceCulture);
            }
        }
        
        public static string ExecuteNew {
            get {
                return ResourceManager.GetString("ExecuteNew", resourceCulture);
            }
        }
        
        public static string ExecuteNewInstructions {
            get {
                return ResourceManager.GetString("ExecuteNewInstructions", resourceCulture);
            }
        }
        
        public static string ExecuteOpen {
            get {
                return ResourceManager.GetString("ExecuteOpen", resourceCulture);
            }
        }
        
        public static string ExecuteOpenInstructions {
            get {
                return ResourceManager.GetString("ExecuteOpenInstructions", resourceCulture);
            }
        }
        
        public static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        public static string ExportBearingDatabase {
            get {
                return ResourceManager.GetString("ExportBearingDatabase", resourceCulture);
            }
        }
        
        public static string ExportModbusMap {
            get {
                return ResourceManager.GetString("ExportModbusMap", resourceCulture);
            }
        }
        
        public static string FactorFormat {
            get {
                return ResourceManager.GetString("FactorFormat", resourceCulture);
            }
        }
        
        public static string Fail {
            get {
                return ResourceManager.GetString("Fail", resourceCulture);
            }
        }
        
        public static string FailureNotOK {
            get {
                return ResourceManager.GetString("FailureNotOK", resourceCulture);
            }
        }
        
        public static string FALSE {
            get {
                return ResourceManager.GetString("FALSE", resourceCulture);
            }
        }
        
        public static string FaultMode {
            get {
                return ResourceManager.GetString("FaultMode", resourceCulture);
            }
        }
        
        public static string Fifty {
            get {
                return ResourceManager.GetString("Fifty", resourceCulture);
            }
        }
        
        public static string FileMenu {
            get {
                return ResourceManager.GetString("FileMenu", resourceCulture);
            }
        }
        
        public static string FileNotCompatibleWithFrontPanel {
            get {
                return ResourceManager.GetString("FileNotCompatibleWithFrontPanel", resourceCulture);
            }
        }
        
        public static string FileNotFoundSimulator {
            get {
                return ResourceManager.GetString("FileNotFoundSimulator", resourceCulture);
            }
        }
        
        public static string FileRevision {
            get {
                return ResourceManager.GetString("FileRevision", resourceCulture);
            }
        }
        
        public static string FileUpdateVersionSameAsExistingFrontPanelVersion {
            get {
                return ResourceManager.GetString("FileUpdateVersionSameAsExistingFrontPanelVersion", resourceCulture);
            }
        }
        
        public static string Filtered {
            get {
                return ResourceManager.GetString("Filtered", resourceCulture);
            }
        }
        
        public static string filterGridDefault {
            get {
                return ResourceManager.GetString("filterGridDefault", resourceCulture);
            }
        }
        
        public static string FinalizingUpdate {
            get {
                return ResourceManager.GetString("FinalizingUpdate", resourceCulture);
            }
        }
        
        public static string FirmwareCommitForSlot {
            get {
                return ResourceManager.GetString("FirmwareCommitForSlot", resourceCulture);
            }
        }
        
        public static string FirmwareDisconnectWarning {
            get {
                return ResourceManager.GetString("FirmwareDisconnectWarning", resourceCulture);
            }
        }
        
        public static string FirmwareOutOfDate {
            get {
                return ResourceManager.GetString("FirmwareOutOfDate", resourceCulture);
            }
        }
        
        public static string FirmwarePartNumber {
            get {
                return ResourceManager.GetString("FirmwarePartNumber", resourceCulture);
            }
        }
        
        public static string FirmwareRevision {
            get {
                return ResourceManager.GetString("FirmwareRevision", resourceCulture);
            }
        }
        
        public static string FirmwareUpgrade {
            get {
                return ResourceManager.GetString("FirmwareUpgrade", resourceCulture);
            }
        }
        
        public static string FirmwareUpgradeComplete {
            get {
                return ResourceManager.GetString("FirmwareUpgradeComplete", resourceCulture);
            }
        }
        
        public static string FirmwareUpgradeConfirmation {
            get {
                return ResourceManager.GetString("FirmwareUpgradeConfirmation", resourceCulture);
            }
        }
        
        public static string FirmwareUpgradeFailed {
            get {
                return ResourceManager.GetString("FirmwareUpgradeFailed", resourceCulture);
            }
        }
        
        public static string FirmwareUpgradeForSlot {
            get {
                return ResourceManager.GetString("FirmwareUpgradeForSlot", resourceCulture);
            }
        }
        
        public static string FirmwareUpgradeNotNeeded {
            get {
                return ResourceManager.GetString("FirmwareUpgradeNotNeeded", resourceCulture);
            }
        }
        
        public static string FirmwareUpgradeSendFailed {
            get {
                return ResourceManager.GetString("FirmwareUpgradeSendFailed", resourceCulture);
            }
        }
        
        public static string FirmwareUpgradeSuccess {
            get {
                return ResourceManager.GetString("FirmwareUpgradeSuccess", resourceCulture);
            }
        }
        
        public static string FirmwareUpToDate {
            get {
                return ResourceManager.GetString("FirmwareUpToDate", resourceCulture);
            }
        }
        
        public static string FirmwareValidation {
            get {
                return ResourceManager.GetString("FirmwareValidation", resourceCulture);
            }
        }
        
        public static string Five {
            get {
                return ResourceManager.GetString("Five", resourceCulture);
            }
        }
        
        public static string FixedDiskMBsWritten {
            get {
                return ResourceManager.GetString("FixedDiskMBsWritten", resourceCulture);
            }
        }
        
        public static string For {
            get {
                return ResourceManager.GetString("For", resourceCulture);
            }
        }
        
        public static string ForAll {
            get {
                return ResourceManager.GetString("ForAll", resourceCulture);
            }
        }
        
        public static string ForAllHelp {
            get {
                return ResourceManager.GetString("ForAllHelp", resourceCulture);
            }
        }
        
        public static string ForAllHelp_Ch1andCh2andChN {
            get {
                return ResourceManager.GetString("ForAllHelp_Ch1andCh2andChN", resourceCulture);
            }
        }
        
        public static string ForAny {
            get {
                return ResourceManager.GetString("ForAny", resourceCulture);
            }
        }
        
        public static string ForAnyHelp {
            get {
                return ResourceManager.GetString("ForAnyHelp", resourceCulture);
            }
        }
        
        public static string ForAnyHelp_Ch1orCh2orCh3orChN {
            get {
                return ResourceManager.GetString("ForAnyHelp_Ch1orCh2orCh3orChN", resourceCulture);
            }
        }
        
        public static string ForAnyTableName {
            get {
                return ResourceManager.GetString("ForAnyTableName", resourceCulture);
            }
        }
        
        public static string ForAnyXY {
            get {
                return ResourceManager.GetString("ForAnyXY", resourceCulture);
            }
        }
        
        public static string ForAnyXYAlertAndDanger {
            get {
                return ResourceManager.GetString("ForAnyXYAlertAndDanger", resourceCulture);
            }
        }
        
        public static string ForAnyXYDependent {
            get {
                return ResourceManager.GetString("ForAnyXYDependent", resourceCulture);
            }
        }
        
        public static string ForAnyXYDependent_FaultsDontVoteHelp {
            get {
                return ResourceManager.GetString("ForAnyXYDependent_FaultsDontVoteHelp", resourceCulture);
            }
        }
        
        public static string ForAnyXYDependent_FaultsVoteTrueHelp {
            get {
                return ResourceManager.GetString("ForAnyXYDependent_FaultsVoteTrueHelp", resourceCulture);
            }
        }
        
        public static string ForAnyXYDependentHelp {
            get {
                return ResourceManager.GetString("ForAnyXYDependentHelp", resourceCulture);
            }
        }
        
        public static string ForAnyXYHelp {
            get {
                return ResourceManager.GetString("ForAnyXYHelp", resourceCulture);
            }
        }
        
        public static string ForAnyXYHelp_FaultsVoteFalse {
            get {
                return ResourceManager.GetString("ForAnyXYHelp_FaultsVoteFalse", resourceCulture);
            }
        }
        
        public static string ForceBoostWaveforms {
            get {
                return ResourceManager.GetString("ForceBoostWaveforms", resourceCulture);
            }
        }
        
        public static string ForceWaveform {
            get {
                return ResourceManager.GetString("ForceWaveform", resourceCulture);
            }
        }
        
        public static string Format {
            get {
                return ResourceManager.GetString("Format", resourceCulture);
            }
        }
        
        public static string ForOperation {
            get {
                return ResourceManager.GetString("ForOperation", resourceCulture);
            }
        }
        
        public static string FoundDevice {
            get {
                return ResourceManager.GetString("FoundDevice", resourceCulture);
            }
        }
        
        public static string Four {
            get {
                return ResourceManager.GetString("Four", resourceCulture);
            }
        }
        
        public static string FourWireRtd {
            get {
                return ResourceManager.GetString("FourWireRtd", resourceCulture);
            }
        }
        
        public static string FourWireRTDResult {
            get {
                return ResourceManager.GetString("FourWireRTDResult", resourceCulture);
            }
        }
        
        public static string FreeSpaceInMBHD {
            get {
                return ResourceManager.GetString("FreeSpaceInMBHD", resourceCulture);
            }
        }
        
        public static string FreeSpaceInMBSD {
            get {
                return ResourceManager.GetString("FreeSpaceInMBSD", resourceCulture);
            }
        }
        
        public static string FrequencyFormat {
            get {
                return ResourceManager.GetString("FrequencyFormat", resourceCulture);
            }
        }
        
        public static string FrontPanelAppTitle {
            get {
                return ResourceManager.GetString("FrontPanelAppTitle", resourceCulture);
            }
        }
        
        public static string FrontPanelFirmwareVersion {
            get {
                return ResourceManager.GetString("FrontPanelFirmwareVersion", resourceCulture);
            }
        }
        
        public static string Full {
            get {
                return ResourceManager.GetString("Full", resourceCulture);
            }
        }
        
        public static string FunctionalSafety {
            get {
                return ResourceManager.GetString("FunctionalSafety", resourceCulture);
            }
        }
        
        public static string FunctionalSafetyLockFile {
            get {
                return ResourceManager.GetString("FunctionalSafetyLockFile", resourceCulture);
            }
        }
        
        public static string FunctionalSafetyModuleMismatched {
            get {
                return ResourceManager.GetString("FunctionalSafetyModuleMismatched", resourceCulture);
            }
        }
        
        public static string FunctionalSafetyNotificationHeader {
            get {
                return ResourceManager.GetString("FunctionalSafetyNotificationHeader", resourceCulture);
            }
        }
        
        public static string FunctionalSafetyPasswordCannotBeBlank {
            get {
                return ResourceManager.GetString("FunctionalSafetyPasswordCannotBeBlank", resourceCulture);
            }
        }
        
        public static string FunctionalSafetyStatement {
            get {
                return ResourceManager.GetString("FunctionalSafetyStatement", resourceCulture);
            }
        }
        
        public static string FunctionalSafetyStatement_LockFileRetrieval {
            get {
                return ResourceManager.GetString("FunctionalSafetyStatement_LockFileRetrieval", resourceCulture);
            }
        }
        
        public static string FunctionalSafetyStatement_LockFileVerificationFailed {
            get {
                return ResourceManager.GetString("FunctionalSafetyStatement_LockFileVerificationFailed", resourceCulture);
            }
        }
        
        public static string FWRevisionDoesNotSupportContactsFeature {
            get {
                return ResourceManager.GetString("FWRevisionDoesNotSupportContactsFeature", resourceCulture);
            }
        }
        
        public static string FWRevisionDoesNotSupportFeature {
            get {
                return ResourceManager.GetString("FWRevisionDoesNotSupportFeature", resourceCulture);
            }
        }
        
        public static string Gain {
            get {
                return ResourceManager.GetString("Gain", resourceCulture);
            }
        }
        
        public static string Gap {
            get {
                return ResourceManager.GetString("Gap", resourceCulture);
            }
        }
        
        public static string GapGraph {
            get {
                return ResourceManager.GetString("GapGraph", resourceCulture);
            }
        }
        
        public static string Gen_100CopperRTD {
            get {
                return ResourceManager.GetString("Gen_100CopperRTD", resourceCulture);
            }
        }
        
        public static string Gen_100Platinum0_385RTD {
            get {
                return ResourceManager.GetString("Gen_100Platinum0.385RTD", resourceCulture);
            }
        }
        
        public static string Gen_100Platinum0_392RTD {
            get {
                return ResourceManager.GetString("Gen_100Platinum0.392RTD", resourceCulture);
            }
        }
        
        public static string Gen_10CopperRTD {
            get {
                return ResourceManager.GetString("Gen_10CopperRTD", resourceCulture);
            }
        }
        
        public static string Gen_120NickelRTD {
            get {
                return ResourceManager.GetString("Gen_120NickelRTD", resourceCulture);
            }
        }
        
        public static string Gen_1X {
            get {
                return ResourceManager.GetString("Gen_1X", resourceCulture);
            }
        }
        
        public static string Gen_1XAlert {
            get {
                return ResourceManager.GetString("Gen_1XAlert", resourceCulture);
            }
        }
        
        public static string Gen_1XAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_1XAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_1XAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_1XAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_1XAmplitude {
            get {
                return ResourceManager.GetString("Gen_1XAmplitude", resourceCulture);
            }
        }
        
        public static string Gen_1XCurrentValue {
            get {
                return ResourceManager.GetString("Gen_1XCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_1XDanger {
            get {
                return ResourceManager.GetString("Gen_1XDanger", resourceCulture);
            }
        }
        
        public static string Gen_1XDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_1XDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_1XDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_1XDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_1XDataValid {
            get {
                return ResourceManager.GetString("Gen_1XDataValid", resourceCulture);
            }
        }
        
        public static string Gen_1XNotchFilter {
            get {
                return ResourceManager.GetString("Gen_1XNotchFilter", resourceCulture);
            }
        }
        
        public static string Gen_1XPhase {
            get {
                return ResourceManager.GetString("Gen_1XPhase", resourceCulture);
            }
        }
        
        public static string Gen_1XScaledValue {
            get {
                return ResourceManager.GetString("Gen_1XScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_1XTrackingFilter {
            get {
                return ResourceManager.GetString("Gen_1XTrackingFilter", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorAmplitudeAlert {
            get {
                return ResourceManager.GetString("Gen_1XVectorAmplitudeAlert", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorAmplitudeAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_1XVectorAmplitudeAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorAmplitudeAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_1XVectorAmplitudeAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorAmplitudeCurrentValue {
            get {
                return ResourceManager.GetString("Gen_1XVectorAmplitudeCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorAmplitudeDanger {
            get {
                return ResourceManager.GetString("Gen_1XVectorAmplitudeDanger", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorAmplitudeDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_1XVectorAmplitudeDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorAmplitudeDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_1XVectorAmplitudeDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorAmplitudeDataValid {
            get {
                return ResourceManager.GetString("Gen_1XVectorAmplitudeDataValid", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorAmplitudeScaledValue {
            get {
                return ResourceManager.GetString("Gen_1XVectorAmplitudeScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorPhaseAlert {
            get {
                return ResourceManager.GetString("Gen_1XVectorPhaseAlert", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorPhaseAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_1XVectorPhaseAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorPhaseAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_1XVectorPhaseAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorPhaseCurrentValue {
            get {
                return ResourceManager.GetString("Gen_1XVectorPhaseCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorPhaseDanger {
            get {
                return ResourceManager.GetString("Gen_1XVectorPhaseDanger", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorPhaseDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_1XVectorPhaseDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorPhaseDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_1XVectorPhaseDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorPhaseDataValid {
            get {
                return ResourceManager.GetString("Gen_1XVectorPhaseDataValid", resourceCulture);
            }
        }
        
        public static string Gen_1XVectorPhaseScaledValue {
            get {
                return ResourceManager.GetString("Gen_1XVectorPhaseScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_24VProbeDriver {
            get {
                return ResourceManager.GetString("Gen_24VProbeDriver", resourceCulture);
            }
        }
        
        public static string Gen_24VProximitySwitch {
            get {
                return ResourceManager.GetString("Gen_24VProximitySwitch", resourceCulture);
            }
        }
        
        public static string Gen_25mmcide {
            get {
                return ResourceManager.GetString("Gen_25mmcide", resourceCulture);
            }
        }
        
        public static string Gen_25mmExtendedRange {
            get {
                return ResourceManager.GetString("Gen_25mmExtendedRange", resourceCulture);
            }
        }
        
        public static string Gen_2X {
            get {
                return ResourceManager.GetString("Gen_2X", resourceCulture);
            }
        }
        
        public static string Gen_2XAlert {
            get {
                return ResourceManager.GetString("Gen_2XAlert", resourceCulture);
            }
        }
        
        public static string Gen_2XAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XAmplitude {
            get {
                return ResourceManager.GetString("Gen_2XAmplitude", resourceCulture);
            }
        }
        
        public static string Gen_2XBallSpin {
            get {
                return ResourceManager.GetString("Gen_2XBallSpin", resourceCulture);
            }
        }
        
        public static string Gen_2XBallSpinAlert {
            get {
                return ResourceManager.GetString("Gen_2XBallSpinAlert", resourceCulture);
            }
        }
        
        public static string Gen_2XBallSpinAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XBallSpinAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XBallSpinAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XBallSpinAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XBallSpinCurrentValue {
            get {
                return ResourceManager.GetString("Gen_2XBallSpinCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_2XBallSpinDanger {
            get {
                return ResourceManager.GetString("Gen_2XBallSpinDanger", resourceCulture);
            }
        }
        
        public static string Gen_2XBallSpinDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XBallSpinDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XBallSpinDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XBallSpinDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XBallSpinDataValid {
            get {
                return ResourceManager.GetString("Gen_2XBallSpinDataValid", resourceCulture);
            }
        }
        
        public static string Gen_2XBallSpinScaledValue {
            get {
                return ResourceManager.GetString("Gen_2XBallSpinScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_2XCurrentValue {
            get {
                return ResourceManager.GetString("Gen_2XCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_2XDanger {
            get {
                return ResourceManager.GetString("Gen_2XDanger", resourceCulture);
            }
        }
        
        public static string Gen_2XDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XDataValid {
            get {
                return ResourceManager.GetString("Gen_2XDataValid", resourceCulture);
            }
        }
        
        public static string Gen_2XPhase {
            get {
                return ResourceManager.GetString("Gen_2XPhase", resourceCulture);
            }
        }
        
        public static string Gen_2XScaledValue {
            get {
                return ResourceManager.GetString("Gen_2XScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorAmplitudeAlert {
            get {
                return ResourceManager.GetString("Gen_2XVectorAmplitudeAlert", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorAmplitudeAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XVectorAmplitudeAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorAmplitudeAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XVectorAmplitudeAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorAmplitudeCurrentValue {
            get {
                return ResourceManager.GetString("Gen_2XVectorAmplitudeCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorAmplitudeDanger {
            get {
                return ResourceManager.GetString("Gen_2XVectorAmplitudeDanger", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorAmplitudeDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XVectorAmplitudeDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorAmplitudeDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XVectorAmplitudeDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorAmplitudeDataValid {
            get {
                return ResourceManager.GetString("Gen_2XVectorAmplitudeDataValid", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorAmplitudeScaledValue {
            get {
                return ResourceManager.GetString("Gen_2XVectorAmplitudeScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorPhaseAlert {
            get {
                return ResourceManager.GetString("Gen_2XVectorPhaseAlert", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorPhaseAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XVectorPhaseAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorPhaseAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XVectorPhaseAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorPhaseCurrentValue {
            get {
                return ResourceManager.GetString("Gen_2XVectorPhaseCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorPhaseDanger {
            get {
                return ResourceManager.GetString("Gen_2XVectorPhaseDanger", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorPhaseDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XVectorPhaseDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorPhaseDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_2XVectorPhaseDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorPhaseDataValid {
            get {
                return ResourceManager.GetString("Gen_2XVectorPhaseDataValid", resourceCulture);
            }
        }
        
        public static string Gen_2XVectorPhaseScaledValue {
            get {
                return ResourceManager.GetString("Gen_2XVectorPhaseScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_3_3Vor5VLogic {
            get {
                return ResourceManager.GetString("Gen_3.3Vor5VLogic", resourceCulture);
            }
        }
        
        public static string Gen_35mmcide {
            get {
                return ResourceManager.GetString("Gen_35mmcide", resourceCulture);
            }
        }
        
        public static string Gen_35mmExtendedRange {
            get {
                return ResourceManager.GetString("Gen_35mmExtendedRange", resourceCulture);
            }
        }
        
        public static string Gen_50mmcide {
            get {
                return ResourceManager.GetString("Gen_50mmcide", resourceCulture);
            }
        }
        
        public static string Gen_50mmExtendedRange {
            get {
                return ResourceManager.GetString("Gen_50mmExtendedRange", resourceCulture);
            }
        }
        
        public static string Gen_5485C105mVins {
            get {
                return ResourceManager.GetString("Gen_5485C105mVins", resourceCulture);
            }
        }
        
        public static string Gen_5485C145mVins {
            get {
                return ResourceManager.GetString("Gen_5485C145mVins", resourceCulture);
            }
        }
        
        public static string Gen_5485C150mVins {
            get {
                return ResourceManager.GetString("Gen_5485C150mVins", resourceCulture);
            }
        }
        
        public static string Gen_5485C200mVins {
            get {
                return ResourceManager.GetString("Gen_5485C200mVins", resourceCulture);
            }
        }
        
        public static string Gen_A {
            get {
                return ResourceManager.GetString("Gen_A", resourceCulture);
            }
        }
        
        public static string Gen_AbsolutePressure {
            get {
                return ResourceManager.GetString("Gen_AbsolutePressure", resourceCulture);
            }
        }
        
        public static string Gen_Acceleration {
            get {
                return ResourceManager.GetString("Gen_Acceleration", resourceCulture);
            }
        }
        
        public static string Gen_AccelerationAsyncWaveform {
            get {
                return ResourceManager.GetString("Gen_AccelerationAsyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_AccelerationSyncWaveform {
            get {
                return ResourceManager.GetString("Gen_AccelerationSyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_Acoustic {
            get {
                return ResourceManager.GetString("Gen_Acoustic", resourceCulture);
            }
        }
        
        public static string Gen_AddableNxPhaseMeasurement {
            get {
                return ResourceManager.GetString("Gen_AddableNxPhaseMeasurement", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorAmplitudeAlert {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorAmplitudeAlert", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorAmplitudeAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorAmplitudeAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorAmplitudeAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorAmplitudeAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorAmplitudeCurrentValue {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorAmplitudeCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorAmplitudeDanger {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorAmplitudeDanger", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorAmplitudeDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorAmplitudeDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorAmplitudeDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorAmplitudeDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorAmplitudeDataValid {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorAmplitudeDataValid", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorAmplitudeScaledValue {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorAmplitudeScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorPhaseAlert {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorPhaseAlert", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorPhaseAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorPhaseAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorPhaseAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorPhaseAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorPhaseCurrentValue {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorPhaseCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorPhaseDanger {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorPhaseDanger", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorPhaseDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorPhaseDangerOverSetpoint", resourceCulture);
            }
        }
    }
}
