namespace Normevex.Client {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {
        
        public static string TemplateName_Attribute_Event_Direction_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Event_Direction_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Event_EventColor {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Event_EventColor", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Event_Expression {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Event_Expression", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Event_Severity {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Event_Severity", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Event_Severity_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Event_Severity_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Event_SourceId {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Event_SourceId", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Event_Type {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Event_Type", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Event_Type_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Event_Type_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_FirstCylinder {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_FirstCylinder", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_FirstCylinder_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_FirstCylinder_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_FrameType {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_FrameType", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_FrameType_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_FrameType_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HeadChannel {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HeadChannel", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HeadChannel_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HeadChannel_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HeadRodDiameter {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HeadRodDiameter", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HeadRodDiameter_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HeadRodDiameter_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HistogramBinWidthVoltage {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HistogramBinWidthVoltage", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HorizontalCalcCenterGap {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HorizontalCalcCenterGap", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HorizontalCalcCenterGap_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HorizontalCalcCenterGap_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HorizontalChannel {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HorizontalChannel", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HorizontalChannel_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HorizontalChannel_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HorizontalOffsetType {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HorizontalOffsetType", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HorizontalOffsetType_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HorizontalOffsetType_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HorizontalSetupGap {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HorizontalSetupGap", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HorizontalSetupGap_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HorizontalSetupGap_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HydroName {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HydroName", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_HydroNumber {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_HydroNumber", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_InstalledSensorThickness {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_InstalledSensorThickness", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_LeadingPole {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_LeadingPole", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_LowerOKLimit {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_LowerOKLimit", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_MachineOrientation {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_MachineOrientation", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Alert {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Alert", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Alert_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Alert_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_AlertMethod {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_AlertMethod", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_AlertOver {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_AlertOver", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_AlertUnder {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_AlertUnder", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Critical_Over {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Critical_Over", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Danger {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Danger", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Danger_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Danger_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_DangerMethod {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_DangerMethod", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_DangerOver {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_DangerOver", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_DangerUnder {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_DangerUnder", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Enable_Software_Alarms {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Enable_Software_Alarms", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Hi {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Hi", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_HiHi {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_HiHi", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Index {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Index", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Index_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Index_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_IsPrimary {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_IsPrimary", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_IsPrimary_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_IsPrimary_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Manufacturer {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Manufacturer", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_MaskedMeasurementStatus {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_MaskedMeasurementStatus", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_MaskedMeasurementStatus_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_MaskedMeasurementStatus_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Maximum {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Maximum", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Maximum_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Maximum_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Minimum {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Minimum", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Minimum_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Minimum_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Minor_Over {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Minor_Over", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_N {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_N", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_N_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_N_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Over {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Over", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Over_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Over_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_PhaseMeasurement {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_PhaseMeasurement", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_ScaledData {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_ScaledData", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_ScaledData_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_ScaledData_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_ScaleId {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_ScaleId", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_ScaleId_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_ScaleId_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_SlowrollValue {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_SlowrollValue", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_SlowrollValue_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_SlowrollValue_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_SpeedReference {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_SpeedReference", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_SpeedReference_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_SpeedReference_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Status {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Status", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Status_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Status_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Status_Description1 {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Status_Description1", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Status1 {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Status1", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_StatusMask {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_StatusMask", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_StatusMask_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_StatusMask_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_StatusMask_Description1 {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_StatusMask_Description1", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_StatusMask1 {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_StatusMask1", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_SubUnit {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_SubUnit", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_SubUnit_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_SubUnit_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Type {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Type", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Type_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Type_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_TypeId {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_TypeId", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_TypeId_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_TypeId_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Under {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Under", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Under_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Under_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Value {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Value", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Value_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Value_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Value_Description1 {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Value_Description1", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Measurement_Value1 {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Measurement_Value1", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PinToPistonLength {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PinToPistonLength", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PinToPistonLength_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PinToPistonLength_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PinToTransducerLength {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PinToTransducerLength", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PinToTransducerLength_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PinToTransducerLength_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PistonAndRodWeight {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PistonAndRodWeight", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PistonAndRodWeight_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PistonAndRodWeight_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PistonAngle {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PistonAngle", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PistonAngle_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PistonAngle_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PistonBottomClearance {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PistonBottomClearance", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PistonBottomClearance_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PistonBottomClearance_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PistonClearance {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PistonClearance", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PistonClearance_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PistonClearance_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PistonMaterial {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PistonMaterial", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PistonMaterial_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PistonMaterial_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PistonTopClearance {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PistonTopClearance", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PistonTopClearance_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PistonTopClearance_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PoleCountDirection {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PoleCountDirection", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Poles {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Poles", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_PoleSamplePercentage {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_PoleSamplePercentage", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_AlarmEventSequenceNumber {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_AlarmEventSequenceNumber", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_AlarmEventSequenceNumber_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_AlarmEventSequenceNumber_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_Config {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_Config", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_IPAddress {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_IPAddress", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_PiServerName {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_PiServerName", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_PiServerName_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_PiServerName_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_RootPath {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_RootPath", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_RootPath_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_RootPath_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_Status {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_Status", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_Status_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_Status_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_SystemEventSequenceNumber {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_SystemEventSequenceNumber", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_SystemEventSequenceNumber_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_SystemEventSequenceNumber_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_TagConfig {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_TagConfig", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Rack_Version {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Rack_Version", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_RackComponentStatus {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_RackComponentStatus", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_RecipPartsMass {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_RecipPartsMass", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_RecipPartsMass_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_RecipPartsMass_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ReferenceData_Annotation {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ReferenceData_Annotation", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ReferenceData_Flags {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ReferenceData_Flags", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ReferenceData_Flags_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ReferenceData_Flags_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ReferenceData_IsManual {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ReferenceData_IsManual", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ReferenceData_ManualValue {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ReferenceData_ManualValue", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ReferenceData_Name {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ReferenceData_Name", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ReferenceData_TimeRangeEnd {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ReferenceData_TimeRangeEnd", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ReferenceData_TimeRangeEnd_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ReferenceData_TimeRangeEnd_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ReferenceData_TimeRangeStart {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ReferenceData_TimeRangeStart", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ReferenceData_TimeRangeStart_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ReferenceData_TimeRangeStart_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ReferenceData_Timestamp {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ReferenceData_Timestamp", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_ReferenceData_Timestamp_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_ReferenceData_Timestamp_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_RodToTransducerLength {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_RodToTransducerLength", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_RodToTransducerLength_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_RodToTransducerLength_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_SecondCylinder {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_SecondCylinder", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_SecondCylinder_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_SecondCylinder_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_SensorCount {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_SensorCount", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_SensorGapDistance {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_SensorGapDistance", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_SensorGapVoltage {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_SensorGapVoltage", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Service_Heartbeat {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Service_Heartbeat", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Service_Heartbeat_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Service_Heartbeat_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Service_Status {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Service_Status", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Service_Status_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Service_Status_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Service_Version {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Service_Version", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Service_Version_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Service_Version_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_SetupCrankAngle {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_SetupCrankAngle", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_SetupCrankAngle_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_SetupCrankAngle_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Stroke {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Stroke", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Stroke_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Stroke_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_TriggerAngle {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_TriggerAngle", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_TriggerAngle_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_TriggerAngle_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_UpperOKLimit {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_UpperOKLimit", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_UseCrossheadPinWeightTotal {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_UseCrossheadPinWeightTotal", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_UseCrossheadPinWeightTotal_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_UseCrossheadPinWeightTotal_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_VerticalCalcCenterGap {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_VerticalCalcCenterGap", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_VerticalCalcCenterGap_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_VerticalCalcCenterGap_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_VerticalChannel {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_VerticalChannel", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_VerticalChannel_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_VerticalChannel_Description", resourceCulture);
            }
        }
    }
}
