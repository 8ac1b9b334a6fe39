namespace Normevex.Client {
    public partial class Strings {
        
        public static string SetpointTemplateName_Enumeration_RecipThrowFrameType {
            get {
                return ResourceManager.GetString("SetpointTemplateName_Enumeration_RecipThrowFrameType", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_Enumeration_SetpointMethod {
            get {
                return ResourceManager.GetString("SetpointTemplateName_Enumeration_SetpointMethod", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_Enumeration_ShaftReferenceLocation {
            get {
                return ResourceManager.GetString("SetpointTemplateName_Enumeration_ShaftReferenceLocation", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_Enumeration_SubUnit {
            get {
                return ResourceManager.GetString("SetpointTemplateName_Enumeration_SubUnit", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_EventFrame_Event {
            get {
                return ResourceManager.GetString("SetpointTemplateName_EventFrame_Event", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_EventFrame_Job {
            get {
                return ResourceManager.GetString("SetpointTemplateName_EventFrame_Job", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_EventFrame_ReferenceData {
            get {
                return ResourceManager.GetString("SetpointTemplateName_EventFrame_ReferenceData", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_EventFrame_ReferenceDataChild {
            get {
                return ResourceManager.GetString("SetpointTemplateName_EventFrame_ReferenceDataChild", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_EventFrame_StateEvent {
            get {
                return ResourceManager.GetString("SetpointTemplateName_EventFrame_StateEvent", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_REBChannelTemplate {
            get {
                return ResourceManager.GetString("SetpointTemplateName_REBChannelTemplate", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_ReferenceType_Speed {
            get {
                return ResourceManager.GetString("SetpointTemplateName_ReferenceType_Speed", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_ReferenceType_XY {
            get {
                return ResourceManager.GetString("SetpointTemplateName_ReferenceType_XY", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_ReferenceTypeCategory_Pair {
            get {
                return ResourceManager.GetString("SetpointTemplateName_ReferenceTypeCategory_Pair", resourceCulture);
            }
        }
        
        public static string SetpointTemplateName_ReferenceTypeCategory_Speed {
            get {
                return ResourceManager.GetString("SetpointTemplateName_ReferenceTypeCategory_Speed", resourceCulture);
            }
        }
        
        public static string SetRackTime {
            get {
                return ResourceManager.GetString("SetRackTime", resourceCulture);
            }
        }
        
        public static string SetTimeFailed {
            get {
                return ResourceManager.GetString("SetTimeFailed", resourceCulture);
            }
        }
        
        public static string SetTimeFailedTooltip {
            get {
                return ResourceManager.GetString("SetTimeFailedTooltip", resourceCulture);
            }
        }
        
        public static string SetTimeInProgress {
            get {
                return ResourceManager.GetString("SetTimeInProgress", resourceCulture);
            }
        }
        
        public static string SetTimeInProgressTooltip {
            get {
                return ResourceManager.GetString("SetTimeInProgressTooltip", resourceCulture);
            }
        }
        
        public static string SetTimePassed {
            get {
                return ResourceManager.GetString("SetTimePassed", resourceCulture);
            }
        }
        
        public static string SetTimeSucceededToolTip {
            get {
                return ResourceManager.GetString("SetTimeSucceededToolTip", resourceCulture);
            }
        }
        
        public static string SettingBNC {
            get {
                return ResourceManager.GetString("SettingBNC", resourceCulture);
            }
        }
        
        public static string Setup {
            get {
                return ResourceManager.GetString("Setup", resourceCulture);
            }
        }
        
        public static string SetupAndMaintenance {
            get {
                return ResourceManager.GetString("SetupAndMaintenance", resourceCulture);
            }
        }
        
        public static string SetupCrankAngle {
            get {
                return ResourceManager.GetString("SetupCrankAngle", resourceCulture);
            }
        }
        
        public static string Severity {
            get {
                return ResourceManager.GetString("Severity", resourceCulture);
            }
        }
        
        public static string ShaftCenterline {
            get {
                return ResourceManager.GetString("ShaftCenterline", resourceCulture);
            }
        }
        
        public static string SI {
            get {
                return ResourceManager.GetString("SI", resourceCulture);
            }
        }
        
        public static string Siesmic {
            get {
                return ResourceManager.GetString("Siesmic", resourceCulture);
            }
        }
        
        public static string SigPathMaxScaleResult {
            get {
                return ResourceManager.GetString("SigPathMaxScaleResult", resourceCulture);
            }
        }
        
        public static string SigPathMinScaleResult {
            get {
                return ResourceManager.GetString("SigPathMinScaleResult", resourceCulture);
            }
        }
        
        public static string SIMActivated {
            get {
                return ResourceManager.GetString("SIMActivated", resourceCulture);
            }
        }
        
        public static string SIMDeactivated {
            get {
                return ResourceManager.GetString("SIMDeactivated", resourceCulture);
            }
        }
        
        public static string SIMFileNotSupported {
            get {
                return ResourceManager.GetString("SIMFileNotSupported", resourceCulture);
            }
        }
        
        public static string SIMFileOpenFailed {
            get {
                return ResourceManager.GetString("SIMFileOpenFailed", resourceCulture);
            }
        }
        
        public static string SimpleRangeError {
            get {
                return ResourceManager.GetString("SimpleRangeError", resourceCulture);
            }
        }
        
        public static string Simulated {
            get {
                return ResourceManager.GetString("Simulated", resourceCulture);
            }
        }
        
        public static string SimulatedPhaseTrigger {
            get {
                return ResourceManager.GetString("SimulatedPhaseTrigger", resourceCulture);
            }
        }
        
        public static string SimulatedPhaseTriggers {
            get {
                return ResourceManager.GetString("SimulatedPhaseTriggers", resourceCulture);
            }
        }
        
        public static string Simulator {
            get {
                return ResourceManager.GetString("Simulator", resourceCulture);
            }
        }
        
        public static string SimulatorConfig {
            get {
                return ResourceManager.GetString("SimulatorConfig", resourceCulture);
            }
        }
        
        public static string SimulatorFileFormat {
            get {
                return ResourceManager.GetString("SimulatorFileFormat", resourceCulture);
            }
        }
        
        public static string Simulators {
            get {
                return ResourceManager.GetString("Simulators", resourceCulture);
            }
        }
        
        public static string SimValue {
            get {
                return ResourceManager.GetString("SimValue", resourceCulture);
            }
        }
        
        public static string SingleRampRange {
            get {
                return ResourceManager.GetString("SingleRampRange", resourceCulture);
            }
        }
        
        public static string SingleRampRangeCheck {
            get {
                return ResourceManager.GetString("SingleRampRangeCheck", resourceCulture);
            }
        }
        
        public static string SingleRecipChannelAssignmentCheckError {
            get {
                return ResourceManager.GetString("SingleRecipChannelAssignmentCheckError", resourceCulture);
            }
        }
        
        public static string Six {
            get {
                return ResourceManager.GetString("Six", resourceCulture);
            }
        }
        
        public static string SlaveAddress {
            get {
                return ResourceManager.GetString("SlaveAddress", resourceCulture);
            }
        }
        
        public static string Slot {
            get {
                return ResourceManager.GetString("Slot", resourceCulture);
            }
        }
        
        public static string Slot10 {
            get {
                return ResourceManager.GetString("Slot10", resourceCulture);
            }
        }
        
        public static string Slot11 {
            get {
                return ResourceManager.GetString("Slot11", resourceCulture);
            }
        }
        
        public static string Slot12 {
            get {
                return ResourceManager.GetString("Slot12", resourceCulture);
            }
        }
        
        public static string Slot13 {
            get {
                return ResourceManager.GetString("Slot13", resourceCulture);
            }
        }
        
        public static string Slot14 {
            get {
                return ResourceManager.GetString("Slot14", resourceCulture);
            }
        }
        
        public static string Slot15 {
            get {
                return ResourceManager.GetString("Slot15", resourceCulture);
            }
        }
        
        public static string Slot16 {
            get {
                return ResourceManager.GetString("Slot16", resourceCulture);
            }
        }
        
        public static string Slot2 {
            get {
                return ResourceManager.GetString("Slot2", resourceCulture);
            }
        }
        
        public static string Slot3 {
            get {
                return ResourceManager.GetString("Slot3", resourceCulture);
            }
        }
        
        public static string Slot4 {
            get {
                return ResourceManager.GetString("Slot4", resourceCulture);
            }
        }
        
        public static string Slot5 {
            get {
                return ResourceManager.GetString("Slot5", resourceCulture);
            }
        }
        
        public static string Slot6 {
            get {
                return ResourceManager.GetString("Slot6", resourceCulture);
            }
        }
        
        public static string Slot7 {
            get {
                return ResourceManager.GetString("Slot7", resourceCulture);
            }
        }
        
        public static string Slot8 {
            get {
                return ResourceManager.GetString("Slot8", resourceCulture);
            }
        }
        
        public static string Slot9 {
            get {
                return ResourceManager.GetString("Slot9", resourceCulture);
            }
        }
        
        public static string SlotEmpty {
            get {
                return ResourceManager.GetString("SlotEmpty", resourceCulture);
            }
        }
        
        public static string SlotIDfailure {
            get {
                return ResourceManager.GetString("SlotIDfailure", resourceCulture);
            }
        }
        
        public static string SlotNumber {
            get {
                return ResourceManager.GetString("SlotNumber", resourceCulture);
            }
        }
        
        public static string SlotRangeCheck {
            get {
                return ResourceManager.GetString("SlotRangeCheck", resourceCulture);
            }
        }
        
        public static string SlotWithNumber {
            get {
                return ResourceManager.GetString("SlotWithNumber", resourceCulture);
            }
        }
        
        public static string SoftwareUpdateFailed {
            get {
                return ResourceManager.GetString("SoftwareUpdateFailed", resourceCulture);
            }
        }
        
        public static string Source {
            get {
                return ResourceManager.GetString("Source", resourceCulture);
            }
        }
        
        public static string Source1 {
            get {
                return ResourceManager.GetString("Source1", resourceCulture);
            }
        }
        
        public static string Source2 {
            get {
                return ResourceManager.GetString("Source2", resourceCulture);
            }
        }
        
        public static string SourceInputsFromNonFSModulesNotAllowed {
            get {
                return ResourceManager.GetString("SourceInputsFromNonFSModulesNotAllowed", resourceCulture);
            }
        }
        
        public static string SpecialAlarmInhibit {
            get {
                return ResourceManager.GetString("SpecialAlarmInhibit", resourceCulture);
            }
        }
        
        public static string SpecifiedChannel {
            get {
                return ResourceManager.GetString("SpecifiedChannel", resourceCulture);
            }
        }
        
        public static string Spectrum {
            get {
                return ResourceManager.GetString("Spectrum", resourceCulture);
            }
        }
        
        public static string SpectrumSpan {
            get {
                return ResourceManager.GetString("SpectrumSpan", resourceCulture);
            }
        }
        
        public static string Speed {
            get {
                return ResourceManager.GetString("Speed", resourceCulture);
            }
        }
        
        public static string SpeedRatio {
            get {
                return ResourceManager.GetString("SpeedRatio", resourceCulture);
            }
        }
        
        public static string StandAloneFSModulesCannotBeConfigured {
            get {
                return ResourceManager.GetString("StandAloneFSModulesCannotBeConfigured", resourceCulture);
            }
        }
        
        public static string StandardDisplay {
            get {
                return ResourceManager.GetString("StandardDisplay", resourceCulture);
            }
        }
        
        public static string StandardGraph {
            get {
                return ResourceManager.GetString("StandardGraph", resourceCulture);
            }
        }
        
        public static string StandardToolbar {
            get {
                return ResourceManager.GetString("StandardToolbar", resourceCulture);
            }
        }
        
        public static string StartingDownload {
            get {
                return ResourceManager.GetString("StartingDownload", resourceCulture);
            }
        }
        
        public static string StartSimulating {
            get {
                return ResourceManager.GetString("StartSimulating", resourceCulture);
            }
        }
        
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        public static string StatusRegisterWritesNotAllowed {
            get {
                return ResourceManager.GetString("StatusRegisterWritesNotAllowed", resourceCulture);
            }
        }
        
        public static string StopBits {
            get {
                return ResourceManager.GetString("StopBits", resourceCulture);
            }
        }
        
        public static string StopService {
            get {
                return ResourceManager.GetString("StopService", resourceCulture);
            }
        }
        
        public static string StopSimulating {
            get {
                return ResourceManager.GetString("StopSimulating", resourceCulture);
            }
        }
        
        public static string Stroke {
            get {
                return ResourceManager.GetString("Stroke", resourceCulture);
            }
        }
        
        public static string StrongAssociation {
            get {
                return ResourceManager.GetString("StrongAssociation", resourceCulture);
            }
        }
        
        public static string SubUnit {
            get {
                return ResourceManager.GetString("SubUnit", resourceCulture);
            }
        }
        
        public static string SubUnits {
            get {
                return ResourceManager.GetString("SubUnits", resourceCulture);
            }
        }
        
        public static string SummaryRelays {
            get {
                return ResourceManager.GetString("SummaryRelays", resourceCulture);
            }
        }
        
        public static string SupportsWaveforms {
            get {
                return ResourceManager.GetString("SupportsWaveforms", resourceCulture);
            }
        }
        
        public static string SupportsWaveformsCheck {
            get {
                return ResourceManager.GetString("SupportsWaveformsCheck", resourceCulture);
            }
        }
        
        public static string Swapped {
            get {
                return ResourceManager.GetString("Swapped", resourceCulture);
            }
        }
        
        public static string SyncWaveformSampleRatesCheckError {
            get {
                return ResourceManager.GetString("SyncWaveformSampleRatesCheckError", resourceCulture);
            }
        }
        
        public static string SystemEvents {
            get {
                return ResourceManager.GetString("SystemEvents", resourceCulture);
            }
        }
        
        public static string SystemEventsLayoutViewModel {
            get {
                return ResourceManager.GetString("SystemEventsLayoutViewModel", resourceCulture);
            }
        }
        
        public static string SystemEventTaskPoolAlmostEmpty {
            get {
                return ResourceManager.GetString("SystemEventTaskPoolAlmostEmpty", resourceCulture);
            }
        }
        
        public static string SystemMonitorNotCommunicating {
            get {
                return ResourceManager.GetString("SystemMonitorNotCommunicating", resourceCulture);
            }
        }
        
        public static string SystemReboot {
            get {
                return ResourceManager.GetString("SystemReboot", resourceCulture);
            }
        }
        
        public static string SystemRecord {
            get {
                return ResourceManager.GetString("SystemRecord", resourceCulture);
            }
        }
        
        public static string SystemStatus {
            get {
                return ResourceManager.GetString("SystemStatus", resourceCulture);
            }
        }
        
        public static string SystemStatus_DataLinkFault {
            get {
                return ResourceManager.GetString("SystemStatus_DataLinkFault", resourceCulture);
            }
        }
        
        public static string SystemStatus_Full {
            get {
                return ResourceManager.GetString("SystemStatus_Full", resourceCulture);
            }
        }
        
        public static string Tab {
            get {
                return ResourceManager.GetString("Tab", resourceCulture);
            }
        }
        
        public static string TabularView {
            get {
                return ResourceManager.GetString("TabularView", resourceCulture);
            }
        }
        
        public static string TabuloidLayoutVisible {
            get {
                return ResourceManager.GetString("TabuloidLayoutVisible", resourceCulture);
            }
        }
        
        public static string TagExport {
            get {
                return ResourceManager.GetString("TagExport", resourceCulture);
            }
        }
        
        public static string TagName {
            get {
                return ResourceManager.GetString("TagName", resourceCulture);
            }
        }
        
        public static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        public static string TemperatureGraph {
            get {
                return ResourceManager.GetString("TemperatureGraph", resourceCulture);
            }
        }
        
        public static string TemperatureMonitoringModule {
            get {
                return ResourceManager.GetString("TemperatureMonitoringModule", resourceCulture);
            }
        }
        
        public static string TemperatureUnits {
            get {
                return ResourceManager.GetString("TemperatureUnits", resourceCulture);
            }
        }
        
        public static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Alert {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Alert", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_AmbientPressure {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_AmbientPressure", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_AmbientPressure_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_AmbientPressure_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Asset_Reference {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Asset_Reference", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_AverageAngle {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_AverageAngle", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_AverageAngle_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_AverageAngle_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_AverageDischargeTemp {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_AverageDischargeTemp", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_AverageDischargeTemp_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_AverageDischargeTemp_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_AverageReferenceTemp {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_AverageReferenceTemp", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_AverageReferenceTemp_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_AverageReferenceTemp_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_AverageSuctionTemp {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_AverageSuctionTemp", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_AverageSuctionTemp_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_AverageSuctionTemp_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Bearing_First {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Bearing_First", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Bearing_First_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Bearing_First_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Bearing_HorizontalClearance {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Bearing_HorizontalClearance", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Bearing_HorizontalClearance_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Bearing_HorizontalClearance_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Bearing_Second {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Bearing_Second", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Bearing_Second_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Bearing_Second_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Bearing_ShaftReferenceLocation {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Bearing_ShaftReferenceLocation", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Bearing_VerticalClearance {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Bearing_VerticalClearance", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Bearing_VerticalClearance_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Bearing_VerticalClearance_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_BoreDiameter {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_BoreDiameter", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_BoreDiameter_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_BoreDiameter_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Direction {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Direction", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Direction_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Direction_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_DirectionOfRotation {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_DirectionOfRotation", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_DirectionOfRotation_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_DirectionOfRotation_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_DirectStatus {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_DirectStatus", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_DirectStatus_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_DirectStatus_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Number {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Number", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Number_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Number_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Orientation {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Orientation", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Orientation_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Orientation_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Rack {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Rack", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Rack_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Rack_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_SampleRate {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_SampleRate", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_SampleRate_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_SampleRate_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_ScaledZeroPosition {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_ScaledZeroPosition", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_ScaledZeroPosition_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_ScaledZeroPosition_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_ScaleFactor {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_ScaleFactor", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_ScaleFactor_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_ScaleFactor_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_ScaleFactor_Description1 {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_ScaleFactor_Description1", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_ScaleFactor1 {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_ScaleFactor1", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_ScaleFactorUom {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_ScaleFactorUom", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_ScaleFactorUom_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_ScaleFactorUom_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_SlotNumber {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_SlotNumber", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_SlotNumber_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_SlotNumber_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Status {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Status", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Status_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Status_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_StatusMask {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_StatusMask", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_StatusMask_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_StatusMask_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Transducer {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Transducer", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Transducer_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Transducer_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Type {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Type", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_Type_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_Type_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_ZeroPosition {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_ZeroPosition", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Channel_ZeroPosition_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Channel_ZeroPosition_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ConfigString_NotConfigured {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ConfigString_NotConfigured", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ConfiguredName {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ConfiguredName", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ConnectingRodLength {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ConnectingRodLength", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ConnectingRodLength_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ConnectingRodLength_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ConstantPressure {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ConstantPressure", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ConstantPressure_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ConstantPressure_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_CrankChannel {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_CrankChannel", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_CrankChannel_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_CrankChannel_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_CrankRodDiameter {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_CrankRodDiameter", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_CrankRodDiameter_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_CrankRodDiameter_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_CrossheadAndPinWeightValue {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_CrossheadAndPinWeightValue", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_CrossheadAndPinWeightValue_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_CrossheadAndPinWeightValue_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_CylinderClearance {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_CylinderClearance", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_CylinderClearance_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_CylinderClearance_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_CylinderOrder {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_CylinderOrder", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_CylinderOrder_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_CylinderOrder_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_CylinderPinToPistonLength {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_CylinderPinToPistonLength", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_CylinderPinToTransducerLength {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_CylinderPinToTransducerLength", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Danger {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Danger", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Diagram_AggregateStatus {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Diagram_AggregateStatus", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Diagram_AggregateStatus_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Diagram_AggregateStatus_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Event_Direction {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Event_Direction", resourceCulture);
            }
        }
    }
}
