namespace Normevex.Client {
    using System;
    
    
    public partial class Strings {
        
        public static string TemplateName_Attribute_VerticalOffsetType {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_VerticalOffsetType", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_VerticalOffsetType_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_VerticalOffsetType_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_VerticalSetupGap {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_VerticalSetupGap", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_VerticalSetupGap_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_VerticalSetupGap_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Waveform_ChangeThreshold {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Waveform_ChangeThreshold", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Waveform_ChangeThreshold_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Waveform_ChangeThreshold_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Waveform_DataRate {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Waveform_DataRate", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Waveform_Interestingness {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Waveform_Interestingness", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Waveform_Interestingness_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Waveform_Interestingness_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Waveform_IsDcCoupled {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Waveform_IsDcCoupled", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Waveform_IsDcCoupled_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Waveform_IsDcCoupled_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Waveform_IsSyncronous {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Waveform_IsSyncronous", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Waveform_IsSyncronous_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Waveform_IsSyncronous_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Waveform_MinimumCollectionRate {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Waveform_MinimumCollectionRate", resourceCulture);
            }
        }
        
        public static string TemplateName_Attribute_Waveform_MinimumCollectionRate_Description {
            get {
                return ResourceManager.GetString("TemplateName_Attribute_Waveform_MinimumCollectionRate_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementAsset {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementAsset", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementBearing {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementBearing", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementDiagram {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementDiagram", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementMeasurement {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementMeasurement", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementMeasurement_Description {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementMeasurement_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementPoint {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementPoint", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementPoint_Description {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementPoint_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementRack {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementRack", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementRack_Description {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementRack_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementRecipCylinder {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementRecipCylinder", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementRecipThrow {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementRecipThrow", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementReferenceData {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementReferenceData", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementReferenceData_Description {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementReferenceData_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementService {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementService", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementService_Description {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementService_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementWaveform {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementWaveform", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_ElementWaveform_Description {
            get {
                return ResourceManager.GetString("TemplateName_Category_ElementWaveform_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_EventFrameAlarm {
            get {
                return ResourceManager.GetString("TemplateName_Category_EventFrameAlarm", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_EventFrameAlarm_Description {
            get {
                return ResourceManager.GetString("TemplateName_Category_EventFrameAlarm_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_EventFrameReferenceData {
            get {
                return ResourceManager.GetString("TemplateName_Category_EventFrameReferenceData", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_EventFrameReferenceData_Description {
            get {
                return ResourceManager.GetString("TemplateName_Category_EventFrameReferenceData_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_EventFrameSystem {
            get {
                return ResourceManager.GetString("TemplateName_Category_EventFrameSystem", resourceCulture);
            }
        }
        
        public static string TemplateName_Category_EventFrameSystem_Description {
            get {
                return ResourceManager.GetString("TemplateName_Category_EventFrameSystem_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Bearing {
            get {
                return ResourceManager.GetString("TemplateName_Element_Bearing", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Bearing_Description {
            get {
                return ResourceManager.GetString("TemplateName_Element_Bearing_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Cylinder {
            get {
                return ResourceManager.GetString("TemplateName_Element_Cylinder", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Cylinder_Description {
            get {
                return ResourceManager.GetString("TemplateName_Element_Cylinder_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Diagram {
            get {
                return ResourceManager.GetString("TemplateName_Element_Diagram", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Diagram_Description {
            get {
                return ResourceManager.GetString("TemplateName_Element_Diagram_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_InstrumentRoot {
            get {
                return ResourceManager.GetString("TemplateName_Element_InstrumentRoot", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Measurement {
            get {
                return ResourceManager.GetString("TemplateName_Element_Measurement", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Measurement_Description {
            get {
                return ResourceManager.GetString("TemplateName_Element_Measurement_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Point {
            get {
                return ResourceManager.GetString("TemplateName_Element_Point", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Point_Description {
            get {
                return ResourceManager.GetString("TemplateName_Element_Point_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Rack {
            get {
                return ResourceManager.GetString("TemplateName_Element_Rack", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Rack_Description {
            get {
                return ResourceManager.GetString("TemplateName_Element_Rack_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Service {
            get {
                return ResourceManager.GetString("TemplateName_Element_Service", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Service_Description {
            get {
                return ResourceManager.GetString("TemplateName_Element_Service_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Throw {
            get {
                return ResourceManager.GetString("TemplateName_Element_Throw", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Throw_Description {
            get {
                return ResourceManager.GetString("TemplateName_Element_Throw_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_TTA_Compressor_Map {
            get {
                return ResourceManager.GetString("TemplateName_Element_TTA_Compressor_Map", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Waveform {
            get {
                return ResourceManager.GetString("TemplateName_Element_Waveform", resourceCulture);
            }
        }
        
        public static string TemplateName_Element_Waveform_Description {
            get {
                return ResourceManager.GetString("TemplateName_Element_Waveform_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_DirectionOfRotation {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_DirectionOfRotation", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_DirectionOfRotation_Description {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_DirectionOfRotation_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_EventDirection {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_EventDirection", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_EventDirection_Description {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_EventDirection_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_EventSeverity {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_EventSeverity", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_EventSeverity_Description {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_EventSeverity_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_EventType {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_EventType", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_EventType_Description {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_EventType_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_OrientationDirection {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_OrientationDirection", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_OrientationDirection_Description {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_OrientationDirection_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_RecipOffsetType {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_RecipOffsetType", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_RecipOffsetType_Description {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_RecipOffsetType_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_RecipPistonMaterialType {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_RecipPistonMaterialType", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_RecipPistonMaterialType_Description {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_RecipPistonMaterialType_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_RecipThrowFrameType {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_RecipThrowFrameType", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_RecipThrowFrameType_Description {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_RecipThrowFrameType_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_SetpointAssetMode {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_SetpointAssetMode", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_SetpointMethod {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_SetpointMethod", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_ShaftReferenceLocation {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_ShaftReferenceLocation", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_SubUnit {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_SubUnit", resourceCulture);
            }
        }
        
        public static string TemplateName_Enumeration_SubUnit_Description {
            get {
                return ResourceManager.GetString("TemplateName_Enumeration_SubUnit_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_EventFrame_Event {
            get {
                return ResourceManager.GetString("TemplateName_EventFrame_Event", resourceCulture);
            }
        }
        
        public static string TemplateName_EventFrame_Event_Description {
            get {
                return ResourceManager.GetString("TemplateName_EventFrame_Event_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_EventFrame_Job {
            get {
                return ResourceManager.GetString("TemplateName_EventFrame_Job", resourceCulture);
            }
        }
        
        public static string TemplateName_EventFrame_Job_Description {
            get {
                return ResourceManager.GetString("TemplateName_EventFrame_Job_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_EventFrame_ReferenceData {
            get {
                return ResourceManager.GetString("TemplateName_EventFrame_ReferenceData", resourceCulture);
            }
        }
        
        public static string TemplateName_EventFrame_ReferenceData_Description {
            get {
                return ResourceManager.GetString("TemplateName_EventFrame_ReferenceData_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_EventFrame_ReferenceDataChild {
            get {
                return ResourceManager.GetString("TemplateName_EventFrame_ReferenceDataChild", resourceCulture);
            }
        }
        
        public static string TemplateName_ReferenceType_Speed {
            get {
                return ResourceManager.GetString("TemplateName_ReferenceType_Speed", resourceCulture);
            }
        }
        
        public static string TemplateName_ReferenceType_Speed_Child_Name {
            get {
                return ResourceManager.GetString("TemplateName_ReferenceType_Speed_Child_Name", resourceCulture);
            }
        }
        
        public static string TemplateName_ReferenceType_Speed_Parent_Name {
            get {
                return ResourceManager.GetString("TemplateName_ReferenceType_Speed_Parent_Name", resourceCulture);
            }
        }
        
        public static string TemplateName_ReferenceType_XY {
            get {
                return ResourceManager.GetString("TemplateName_ReferenceType_XY", resourceCulture);
            }
        }
        
        public static string TemplateName_ReferenceType_XY_Child_Name {
            get {
                return ResourceManager.GetString("TemplateName_ReferenceType_XY_Child_Name", resourceCulture);
            }
        }
        
        public static string TemplateName_ReferenceType_XY_Parent_Name {
            get {
                return ResourceManager.GetString("TemplateName_ReferenceType_XY_Parent_Name", resourceCulture);
            }
        }
        
        public static string TemplateName_ReferenceTypeCategory_Pair {
            get {
                return ResourceManager.GetString("TemplateName_ReferenceTypeCategory_Pair", resourceCulture);
            }
        }
        
        public static string TemplateName_ReferenceTypeCategory_Pair_Description {
            get {
                return ResourceManager.GetString("TemplateName_ReferenceTypeCategory_Pair_Description", resourceCulture);
            }
        }
        
        public static string TemplateName_ReferenceTypeCategory_Speed {
            get {
                return ResourceManager.GetString("TemplateName_ReferenceTypeCategory_Speed", resourceCulture);
            }
        }
        
        public static string TemplateName_ReferenceTypeCategory_Speed_Description {
            get {
                return ResourceManager.GetString("TemplateName_ReferenceTypeCategory_Speed_Description", resourceCulture);
            }
        }
        
        public static string Templates {
            get {
                return ResourceManager.GetString("Templates", resourceCulture);
            }
        }
        
        public static string TestString {
            get {
                return ResourceManager.GetString("TestString", resourceCulture);
            }
        }
        
        public static string TheRack {
            get {
                return ResourceManager.GetString("TheRack", resourceCulture);
            }
        }
        
        public static string Thermocouple {
            get {
                return ResourceManager.GetString("Thermocouple", resourceCulture);
            }
        }
        
        public static string ThermocoupleGrounded {
            get {
                return ResourceManager.GetString("ThermocoupleGrounded", resourceCulture);
            }
        }
        
        public static string Three {
            get {
                return ResourceManager.GetString("Three", resourceCulture);
            }
        }
        
        public static string ThreeWire {
            get {
                return ResourceManager.GetString("ThreeWire", resourceCulture);
            }
        }
        
        public static string ThreeWireRtd {
            get {
                return ResourceManager.GetString("ThreeWireRtd", resourceCulture);
            }
        }
        
        public static string ThreeWireRTDResult {
            get {
                return ResourceManager.GetString("ThreeWireRTDResult", resourceCulture);
            }
        }
        
        public static string Threshold {
            get {
                return ResourceManager.GetString("Threshold", resourceCulture);
            }
        }
        
        public static string Throws {
            get {
                return ResourceManager.GetString("Throws", resourceCulture);
            }
        }
        
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        public static string TimeConstant {
            get {
                return ResourceManager.GetString("TimeConstant", resourceCulture);
            }
        }
        
        public static string TimeDelay {
            get {
                return ResourceManager.GetString("TimeDelay", resourceCulture);
            }
        }
        
        public static string TimedFaultDefeatAndFaultNonLatching {
            get {
                return ResourceManager.GetString("TimedFaultDefeatAndFaultNonLatching", resourceCulture);
            }
        }
        
        public static string Timeline {
            get {
                return ResourceManager.GetString("Timeline", resourceCulture);
            }
        }
        
        public static string TimeSource {
            get {
                return ResourceManager.GetString("TimeSource", resourceCulture);
            }
        }
        
        public static string TimeSourceCMS {
            get {
                return ResourceManager.GetString("TimeSourceCMS", resourceCulture);
            }
        }
        
        public static string TimeSourceModbus {
            get {
                return ResourceManager.GetString("TimeSourceModbus", resourceCulture);
            }
        }
        
        public static string TimeSourceNTPDCS {
            get {
                return ResourceManager.GetString("TimeSourceNTPDCS", resourceCulture);
            }
        }
        
        public static string TimeZoneId {
            get {
                return ResourceManager.GetString("TimeZoneId", resourceCulture);
            }
        }
        
        public static string TMM {
            get {
                return ResourceManager.GetString("TMM", resourceCulture);
            }
        }
        
        public static string TMM_FS {
            get {
                return ResourceManager.GetString("TMM_FS", resourceCulture);
            }
        }
        
        public static string Tools {
            get {
                return ResourceManager.GetString("Tools", resourceCulture);
            }
        }
        
        public static string TooManyLogicBlocks {
            get {
                return ResourceManager.GetString("TooManyLogicBlocks", resourceCulture);
            }
        }
        
        public static string TopFullScale {
            get {
                return ResourceManager.GetString("TopFullScale", resourceCulture);
            }
        }
        
        public static string TopScaleInput {
            get {
                return ResourceManager.GetString("TopScaleInput", resourceCulture);
            }
        }
        
        public static string TotalDaysRemainingHD {
            get {
                return ResourceManager.GetString("TotalDaysRemainingHD", resourceCulture);
            }
        }
        
        public static string TotalDaysRemainingSD {
            get {
                return ResourceManager.GetString("TotalDaysRemainingSD", resourceCulture);
            }
        }
        
        public static string TowardProbe {
            get {
                return ResourceManager.GetString("TowardProbe", resourceCulture);
            }
        }
        
        public static string TowardsTransducerVoltageChange {
            get {
                return ResourceManager.GetString("TowardsTransducerVoltageChange", resourceCulture);
            }
        }
        
        public static string TrackingFilter {
            get {
                return ResourceManager.GetString("TrackingFilter", resourceCulture);
            }
        }
        
        public static string Train {
            get {
                return ResourceManager.GetString("Train", resourceCulture);
            }
        }
        
        public static string Transducer {
            get {
                return ResourceManager.GetString("Transducer", resourceCulture);
            }
        }
        
        public static string TransducerCategory {
            get {
                return ResourceManager.GetString("TransducerCategory", resourceCulture);
            }
        }
        
        public static string TransducerIsValidForMeasurementsError {
            get {
                return ResourceManager.GetString("TransducerIsValidForMeasurementsError", resourceCulture);
            }
        }
        
        public static string TransducerPower {
            get {
                return ResourceManager.GetString("TransducerPower", resourceCulture);
            }
        }
        
        public static string Transducers {
            get {
                return ResourceManager.GetString("Transducers", resourceCulture);
            }
        }
        
        public static string TransducerType {
            get {
                return ResourceManager.GetString("TransducerType", resourceCulture);
            }
        }
        
        public static string TransducerTypes {
            get {
                return ResourceManager.GetString("TransducerTypes", resourceCulture);
            }
        }
        
        public static string Trend {
            get {
                return ResourceManager.GetString("Trend", resourceCulture);
            }
        }
        
        public static string TriggerAngle {
            get {
                return ResourceManager.GetString("TriggerAngle", resourceCulture);
            }
        }
        
        public static string TriggerType {
            get {
                return ResourceManager.GetString("TriggerType", resourceCulture);
            }
        }
        
        public static string TripMultiply {
            get {
                return ResourceManager.GetString("TripMultiply", resourceCulture);
            }
        }
        
        public static string TRUE {
            get {
                return ResourceManager.GetString("TRUE", resourceCulture);
            }
        }
        
        public static string TurboMode {
            get {
                return ResourceManager.GetString("TurboMode", resourceCulture);
            }
        }
        
        public static string Twenty {
            get {
                return ResourceManager.GetString("Twenty", resourceCulture);
            }
        }
        
        public static string Two {
            get {
                return ResourceManager.GetString("Two", resourceCulture);
            }
        }
        
        public static string TwomAClamp {
            get {
                return ResourceManager.GetString("TwomAClamp", resourceCulture);
            }
        }
        
        public static string TwoWire {
            get {
                return ResourceManager.GetString("TwoWire", resourceCulture);
            }
        }
        
        public static string TwoWireRtd {
            get {
                return ResourceManager.GetString("TwoWireRtd", resourceCulture);
            }
        }
        
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        public static string UltraDisplay {
            get {
                return ResourceManager.GetString("UltraDisplay", resourceCulture);
            }
        }
        
        public static string UMM {
            get {
                return ResourceManager.GetString("UMM", resourceCulture);
            }
        }
        
        public static string UMM_FS {
            get {
                return ResourceManager.GetString("UMM_FS", resourceCulture);
            }
        }
        
        public static string UMMInputConversion {
            get {
                return ResourceManager.GetString("UMMInputConversion", resourceCulture);
            }
        }
        
        public static string UMMupgrade {
            get {
                return ResourceManager.GetString("UMMupgrade", resourceCulture);
            }
        }
        
        public static string UnassignedComboBoxOption {
            get {
                return ResourceManager.GetString("UnassignedComboBoxOption", resourceCulture);
            }
        }
        
        public static string Undefined_ConfiguredName {
            get {
                return ResourceManager.GetString("Undefined_ConfiguredName", resourceCulture);
            }
        }
        
        public static string Under {
            get {
                return ResourceManager.GetString("Under", resourceCulture);
            }
        }
        
        public static string UnderAlert {
            get {
                return ResourceManager.GetString("UnderAlert", resourceCulture);
            }
        }
        
        public static string UnderDanger {
            get {
                return ResourceManager.GetString("UnderDanger", resourceCulture);
            }
        }
        
        public static string UnderGreaterThanOver {
            get {
                return ResourceManager.GetString("UnderGreaterThanOver", resourceCulture);
            }
        }
        
        public static string Underspeed {
            get {
                return ResourceManager.GetString("Underspeed", resourceCulture);
            }
        }
        
        public static string UnderValue {
            get {
                return ResourceManager.GetString("UnderValue", resourceCulture);
            }
        }
        
        public static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }
        
        public static string UnitGroup {
            get {
                return ResourceManager.GetString("UnitGroup", resourceCulture);
            }
        }
        
        public static string UnitLookups {
            get {
                return ResourceManager.GetString("UnitLookups", resourceCulture);
            }
        }
        
        public static string Units {
            get {
                return ResourceManager.GetString("Units", resourceCulture);
            }
        }
        
        public static string UnitSet {
            get {
                return ResourceManager.GetString("UnitSet", resourceCulture);
            }
        }
        
        public static string UnknownError {
            get {
                return ResourceManager.GetString("UnknownError", resourceCulture);
            }
        }
        
        public static string UnknownRackName {
            get {
                return ResourceManager.GetString("UnknownRackName", resourceCulture);
            }
        }
        
        public static string UnloadCustomModbusMap {
            get {
                return ResourceManager.GetString("UnloadCustomModbusMap", resourceCulture);
            }
        }
        
        public static string UnsavedChanges {
            get {
                return ResourceManager.GetString("UnsavedChanges", resourceCulture);
            }
        }
        
        public static string UpdateCannotAccessFile {
            get {
                return ResourceManager.GetString("UpdateCannotAccessFile", resourceCulture);
            }
        }
        
        public static string UpdateFailed {
            get {
                return ResourceManager.GetString("UpdateFailed", resourceCulture);
            }
        }
        
        public static string Updating {
            get {
                return ResourceManager.GetString("Updating", resourceCulture);
            }
        }
        
        public static string UpgradeCurrentVersion {
            get {
                return ResourceManager.GetString("UpgradeCurrentVersion", resourceCulture);
            }
        }
        
        public static string UpgradeDescription {
            get {
                return ResourceManager.GetString("UpgradeDescription", resourceCulture);
            }
        }
        
        public static string UpperOK {
            get {
                return ResourceManager.GetString("UpperOK", resourceCulture);
            }
        }
        
        public static string UpperOKLimit {
            get {
                return ResourceManager.GetString("UpperOKLimit", resourceCulture);
            }
        }
        
        public static string UseAutoThreshold {
            get {
                return ResourceManager.GetString("UseAutoThreshold", resourceCulture);
            }
        }
        
        public static string UseConfigurableRippleFilter {
            get {
                return ResourceManager.GetString("UseConfigurableRippleFilter", resourceCulture);
            }
        }
        
        public static string UseConfigurableRMSWindowLength {
            get {
                return ResourceManager.GetString("UseConfigurableRMSWindowLength", resourceCulture);
            }
        }
        
        public static string UseCrossheadPinWeightInTotal {
            get {
                return ResourceManager.GetString("UseCrossheadPinWeightInTotal", resourceCulture);
            }
        }
        
        public static string UseCustomModbusMap {
            get {
                return ResourceManager.GetString("UseCustomModbusMap", resourceCulture);
            }
        }
        
        public static string UserOff {
            get {
                return ResourceManager.GetString("UserOff", resourceCulture);
            }
        }
        
        public static string UserTemplate {
            get {
                return ResourceManager.GetString("UserTemplate", resourceCulture);
            }
        }
        
        public static string Valid {
            get {
                return ResourceManager.GetString("Valid", resourceCulture);
            }
        }
        
        public static string Validation {
            get {
                return ResourceManager.GetString("Validation", resourceCulture);
            }
        }
        
        public static string ValidationError {
            get {
                return ResourceManager.GetString("ValidationError", resourceCulture);
            }
        }
        
        public static string ValidationErrors {
            get {
                return ResourceManager.GetString("ValidationErrors", resourceCulture);
            }
        }
        
        public static string ValidationErrorsFound {
            get {
                return ResourceManager.GetString("ValidationErrorsFound", resourceCulture);
            }
        }
        
        public static string ValidationsComplete {
            get {
                return ResourceManager.GetString("ValidationsComplete", resourceCulture);
            }
        }
        
        public static string ValidPairedAsyncWaveformConfiguration {
            get {
                return ResourceManager.GetString("ValidPairedAsyncWaveformConfiguration", resourceCulture);
            }
        }
        
        public static string ValidPairedWaveformConfiguration {
            get {
                return ResourceManager.GetString("ValidPairedWaveformConfiguration", resourceCulture);
            }
        }
        
        public static string ValidSampleRateSelection {
            get {
                return ResourceManager.GetString("ValidSampleRateSelection", resourceCulture);
            }
        }
        
        public static string ValidSampleSizeSelection {
            get {
                return ResourceManager.GetString("ValidSampleSizeSelection", resourceCulture);
            }
        }
        
        public static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        public static string Velocity {
            get {
                return ResourceManager.GetString("Velocity", resourceCulture);
            }
        }
        
        public static string VerticalCenterGap {
            get {
                return ResourceManager.GetString("VerticalCenterGap", resourceCulture);
            }
        }
        
        public static string VerticalCenterV {
            get {
                return ResourceManager.GetString("VerticalCenterV", resourceCulture);
            }
        }
        
        public static string VerticalChannelId {
            get {
                return ResourceManager.GetString("VerticalChannelId", resourceCulture);
            }
        }
        
        public static string VerticalChannelNotAssignedCheckError {
            get {
                return ResourceManager.GetString("VerticalChannelNotAssignedCheckError", resourceCulture);
            }
        }
        
        public static string VerticalOffset {
            get {
                return ResourceManager.GetString("VerticalOffset", resourceCulture);
            }
        }
        
        public static string VerticalOffsetType {
            get {
                return ResourceManager.GetString("VerticalOffsetType", resourceCulture);
            }
        }
        
        public static string VerticalSetupGap {
            get {
                return ResourceManager.GetString("VerticalSetupGap", resourceCulture);
            }
        }
        
        public static string VertXdcrAngleCheckError {
            get {
                return ResourceManager.GetString("VertXdcrAngleCheckError", resourceCulture);
            }
        }
        
        public static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        public static string ViewMenu {
            get {
                return ResourceManager.GetString("ViewMenu", resourceCulture);
            }
        }
        
        public static string ViewToolbar {
            get {
                return ResourceManager.GetString("ViewToolbar", resourceCulture);
            }
        }
        
        public static string VoltFormat {
            get {
                return ResourceManager.GetString("VoltFormat", resourceCulture);
            }
        }
    }
}
