namespace Normevex.Client {
    public partial class Strings {
        
        public static string MatchingZeroPosition {
            get {
                return ResourceManager.GetString("MatchingZeroPosition", resourceCulture);
            }
        }
        
        public static string Maximize {
            get {
                return ResourceManager.GetString("Maximize", resourceCulture);
            }
        }
        
        public static string Maximum {
            get {
                return ResourceManager.GetString("Maximum", resourceCulture);
            }
        }
        
        public static string MaximumAlarmTimeDelay {
            get {
                return ResourceManager.GetString("MaximumAlarmTimeDelay", resourceCulture);
            }
        }
        
        public static string MaximumChannelPosition {
            get {
                return ResourceManager.GetString("MaximumChannelPosition", resourceCulture);
            }
        }
        
        public static string MaximumOK {
            get {
                return ResourceManager.GetString("MaximumOK", resourceCulture);
            }
        }
        
        public static string MaximumScaleFactor {
            get {
                return ResourceManager.GetString("MaximumScaleFactor", resourceCulture);
            }
        }
        
        public static string MaximumSlotPosition {
            get {
                return ResourceManager.GetString("MaximumSlotPosition", resourceCulture);
            }
        }
        
        public static string McbpsDriverBufferPoolAlmostEmpty {
            get {
                return ResourceManager.GetString("McbpsDriverBufferPoolAlmostEmpty", resourceCulture);
            }
        }
        
        public static string Measurement {
            get {
                return ResourceManager.GetString("Measurement", resourceCulture);
            }
        }
        
        public static string Measurement_Alert {
            get {
                return ResourceManager.GetString("Measurement_Alert", resourceCulture);
            }
        }
        
        public static string Measurement_AlertOverSetpoint {
            get {
                return ResourceManager.GetString("Measurement_AlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Measurement_AlertOverSetpointScaled {
            get {
                return ResourceManager.GetString("Measurement_AlertOverSetpointScaled", resourceCulture);
            }
        }
        
        public static string Measurement_AlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Measurement_AlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Measurement_AlertUnderSetpointScaled {
            get {
                return ResourceManager.GetString("Measurement_AlertUnderSetpointScaled", resourceCulture);
            }
        }
        
        public static string Measurement_CurrentValue {
            get {
                return ResourceManager.GetString("Measurement_CurrentValue", resourceCulture);
            }
        }
        
        public static string Measurement_Danger {
            get {
                return ResourceManager.GetString("Measurement_Danger", resourceCulture);
            }
        }
        
        public static string Measurement_DangerOverSetpoint {
            get {
                return ResourceManager.GetString("Measurement_DangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Measurement_DangerOverSetpointScaled {
            get {
                return ResourceManager.GetString("Measurement_DangerOverSetpointScaled", resourceCulture);
            }
        }
        
        public static string Measurement_DangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Measurement_DangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Measurement_DangerUnderSetpointScaled {
            get {
                return ResourceManager.GetString("Measurement_DangerUnderSetpointScaled", resourceCulture);
            }
        }
        
        public static string Measurement_ScaledValueCustom {
            get {
                return ResourceManager.GetString("Measurement_ScaledValueCustom", resourceCulture);
            }
        }
        
        public static string Measurement_ScaledValueUInt16 {
            get {
                return ResourceManager.GetString("Measurement_ScaledValueUInt16", resourceCulture);
            }
        }
        
        public static string Measurement_Valid {
            get {
                return ResourceManager.GetString("Measurement_Valid", resourceCulture);
            }
        }
        
        public static string MeasurementGroup {
            get {
                return ResourceManager.GetString("MeasurementGroup", resourceCulture);
            }
        }
        
        public static string MeasurementId {
            get {
                return ResourceManager.GetString("MeasurementId", resourceCulture);
            }
        }
        
        public static string MeasurementIndex {
            get {
                return ResourceManager.GetString("MeasurementIndex", resourceCulture);
            }
        }
        
        public static string MeasurementName {
            get {
                return ResourceManager.GetString("MeasurementName", resourceCulture);
            }
        }
        
        public static string MeasurementOufOfFullScaleRange {
            get {
                return ResourceManager.GetString("MeasurementOufOfFullScaleRange", resourceCulture);
            }
        }
        
        public static string MeasurementPath {
            get {
                return ResourceManager.GetString("MeasurementPath", resourceCulture);
            }
        }
        
        public static string Measurements {
            get {
                return ResourceManager.GetString("Measurements", resourceCulture);
            }
        }
        
        public static string MeasurementsSafe {
            get {
                return ResourceManager.GetString("MeasurementsSafe", resourceCulture);
            }
        }
        
        public static string MeasurementStatusAlert {
            get {
                return ResourceManager.GetString("MeasurementStatusAlert", resourceCulture);
            }
        }
        
        public static string MeasurementStatusDanger {
            get {
                return ResourceManager.GetString("MeasurementStatusDanger", resourceCulture);
            }
        }
        
        public static string MeasurementTypes {
            get {
                return ResourceManager.GetString("MeasurementTypes", resourceCulture);
            }
        }
        
        public static string Message {
            get {
                return ResourceManager.GetString("Message", resourceCulture);
            }
        }
        
        public static string Metadata {
            get {
                return ResourceManager.GetString("Metadata", resourceCulture);
            }
        }
        
        public static string MetaDataOutOfDate {
            get {
                return ResourceManager.GetString("MetaDataOutOfDate", resourceCulture);
            }
        }
        
        public static string MetaRelationships {
            get {
                return ResourceManager.GetString("MetaRelationships", resourceCulture);
            }
        }
        
        public static string Method {
            get {
                return ResourceManager.GetString("Method", resourceCulture);
            }
        }
        
        public static string NormevexFileFormat {
            get {
                return ResourceManager.GetString("NormevexFileFormat", resourceCulture);
            }
        }
        
        public static string NormevexMaintenanceTitle {
            get {
                return ResourceManager.GetString("NormevexMaintenanceTitle", resourceCulture);
            }
        }
        
        public static string NormevexSetpoint {
            get {
                return ResourceManager.GetString("NormevexSetpoint", resourceCulture);
            }
        }
        
        public static string NormevexSetupTitle {
            get {
                return ResourceManager.GetString("NormevexSetupTitle", resourceCulture);
            }
        }
        
        public static string milFormat {
            get {
                return ResourceManager.GetString("milFormat", resourceCulture);
            }
        }
        
        public static string Minimize {
            get {
                return ResourceManager.GetString("Minimize", resourceCulture);
            }
        }
        
        public static string Minimum {
            get {
                return ResourceManager.GetString("Minimum", resourceCulture);
            }
        }
        
        public static string MinimumAlarmTimeDelay {
            get {
                return ResourceManager.GetString("MinimumAlarmTimeDelay", resourceCulture);
            }
        }
        
        public static string MinimumChannelPosition {
            get {
                return ResourceManager.GetString("MinimumChannelPosition", resourceCulture);
            }
        }
        
        public static string MinimumOK {
            get {
                return ResourceManager.GetString("MinimumOK", resourceCulture);
            }
        }
        
        public static string MinimumScaleFactor {
            get {
                return ResourceManager.GetString("MinimumScaleFactor", resourceCulture);
            }
        }
        
        public static string MinimumSlotPosition {
            get {
                return ResourceManager.GetString("MinimumSlotPosition", resourceCulture);
            }
        }
        
        public static string MinSamFWRequiredForFunctionalSafetyRack {
            get {
                return ResourceManager.GetString("MinSamFWRequiredForFunctionalSafetyRack", resourceCulture);
            }
        }
        
        public static string Modbus_Alert {
            get {
                return ResourceManager.GetString("Modbus_Alert", resourceCulture);
            }
        }
        
        public static string Modbus_AlertOverSetpoint {
            get {
                return ResourceManager.GetString("Modbus_AlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Modbus_AlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Modbus_AlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Modbus_Bypass {
            get {
                return ResourceManager.GetString("Modbus_Bypass", resourceCulture);
            }
        }
        
        public static string Modbus_Bypassed {
            get {
                return ResourceManager.GetString("Modbus_Bypassed", resourceCulture);
            }
        }
        
        public static string Modbus_CurrentValue {
            get {
                return ResourceManager.GetString("Modbus_CurrentValue", resourceCulture);
            }
        }
        
        public static string Modbus_Danger {
            get {
                return ResourceManager.GetString("Modbus_Danger", resourceCulture);
            }
        }
        
        public static string Modbus_DangerOverSetpoint {
            get {
                return ResourceManager.GetString("Modbus_DangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Modbus_DangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Modbus_DangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Modbus_DataValid {
            get {
                return ResourceManager.GetString("Modbus_DataValid", resourceCulture);
            }
        }
        
        public static string Modbus_Fault {
            get {
                return ResourceManager.GetString("Modbus_Fault", resourceCulture);
            }
        }
        
        public static string Modbus_Float32 {
            get {
                return ResourceManager.GetString("Modbus_Float32", resourceCulture);
            }
        }
        
        public static string Modbus_Inhibited {
            get {
                return ResourceManager.GetString("Modbus_Inhibited", resourceCulture);
            }
        }
        
        public static string Modbus_NotOK {
            get {
                return ResourceManager.GetString("Modbus_NotOK", resourceCulture);
            }
        }
        
        public static string Modbus_Power1 {
            get {
                return ResourceManager.GetString("Modbus_Power1", resourceCulture);
            }
        }
        
        public static string Modbus_Power2 {
            get {
                return ResourceManager.GetString("Modbus_Power2", resourceCulture);
            }
        }
        
        public static string Modbus_RackTime {
            get {
                return ResourceManager.GetString("Modbus_RackTime", resourceCulture);
            }
        }
        
        public static string Modbus_RelayActive {
            get {
                return ResourceManager.GetString("Modbus_RelayActive", resourceCulture);
            }
        }
        
        public static string Modbus_ScaledValue16 {
            get {
                return ResourceManager.GetString("Modbus_ScaledValue16", resourceCulture);
            }
        }
        
        public static string Modbus_ScaledValue32 {
            get {
                return ResourceManager.GetString("Modbus_ScaledValue32", resourceCulture);
            }
        }
        
        public static string Modbus_ScaledValueCustom {
            get {
                return ResourceManager.GetString("Modbus_ScaledValueCustom", resourceCulture);
            }
        }
        
        public static string Modbus_SpecialAlarmInhibit {
            get {
                return ResourceManager.GetString("Modbus_SpecialAlarmInhibit", resourceCulture);
            }
        }
        
        public static string Modbus_TripMultiply {
            get {
                return ResourceManager.GetString("Modbus_TripMultiply", resourceCulture);
            }
        }
        
        public static string Modbus_UInt16 {
            get {
                return ResourceManager.GetString("Modbus_UInt16", resourceCulture);
            }
        }
        
        public static string Modbus_UInt32 {
            get {
                return ResourceManager.GetString("Modbus_UInt32", resourceCulture);
            }
        }
        
        public static string Modbus_UInt64 {
            get {
                return ResourceManager.GetString("Modbus_UInt64", resourceCulture);
            }
        }
        
        public static string Modbus_Undefined {
            get {
                return ResourceManager.GetString("Modbus_Undefined", resourceCulture);
            }
        }
        
        public static string Modbus_Valid {
            get {
                return ResourceManager.GetString("Modbus_Valid", resourceCulture);
            }
        }
        
        public static string ModbusActive {
            get {
                return ResourceManager.GetString("ModbusActive", resourceCulture);
            }
        }
        
        public static string ModbusAllowInvalidAddress {
            get {
                return ResourceManager.GetString("ModbusAllowInvalidAddress", resourceCulture);
            }
        }
        
        public static string ModbusAllowStatusRegisterWrites {
            get {
                return ResourceManager.GetString("ModbusAllowStatusRegisterWrites", resourceCulture);
            }
        }
        
        public static string ModbusCopyFomTemplateFailed {
            get {
                return ResourceManager.GetString("ModbusCopyFomTemplateFailed", resourceCulture);
            }
        }
        
        public static string ModbusCopyFomTemplateSuccess {
            get {
                return ResourceManager.GetString("ModbusCopyFomTemplateSuccess", resourceCulture);
            }
        }
        
        public static string ModbusCopyToTemplateFailed {
            get {
                return ResourceManager.GetString("ModbusCopyToTemplateFailed", resourceCulture);
            }
        }
        
        public static string ModbusCopyToTemplateSuccess {
            get {
                return ResourceManager.GetString("ModbusCopyToTemplateSuccess", resourceCulture);
            }
        }
        
        public static string ModbusError_IncorrectBitAssignment {
            get {
                return ResourceManager.GetString("ModbusError_IncorrectBitAssignment", resourceCulture);
            }
        }
        
        public static string ModbusError_IncorrectModbusBlockAssignment {
            get {
                return ResourceManager.GetString("ModbusError_IncorrectModbusBlockAssignment", resourceCulture);
            }
        }
        
        public static string ModbusError_InvalidAddress {
            get {
                return ResourceManager.GetString("ModbusError_InvalidAddress", resourceCulture);
            }
        }
        
        public static string ModbusError_InvalidChannelRecord {
            get {
                return ResourceManager.GetString("ModbusError_InvalidChannelRecord", resourceCulture);
            }
        }
        
        public static string ModbusError_InvalidMeasurementRecord {
            get {
                return ResourceManager.GetString("ModbusError_InvalidMeasurementRecord", resourceCulture);
            }
        }
        
        public static string ModbusError_InvalidRackRecord {
            get {
                return ResourceManager.GetString("ModbusError_InvalidRackRecord", resourceCulture);
            }
        }
        
        public static string ModbusError_MissingChannel {
            get {
                return ResourceManager.GetString("ModbusError_MissingChannel", resourceCulture);
            }
        }
        
        public static string ModbusError_MissingMeasurement {
            get {
                return ResourceManager.GetString("ModbusError_MissingMeasurement", resourceCulture);
            }
        }
        
        public static string ModbusError_MissingSlot {
            get {
                return ResourceManager.GetString("ModbusError_MissingSlot", resourceCulture);
            }
        }
        
        public static string ModbusError_OverlappingAddress {
            get {
                return ResourceManager.GetString("ModbusError_OverlappingAddress", resourceCulture);
            }
        }
        
        public static string ModbusExportFailed {
            get {
                return ResourceManager.GetString("ModbusExportFailed", resourceCulture);
            }
        }
        
        public static string ModbusExportSuccess {
            get {
                return ResourceManager.GetString("ModbusExportSuccess", resourceCulture);
            }
        }
        
        public static string ModbusGroup {
            get {
                return ResourceManager.GetString("ModbusGroup", resourceCulture);
            }
        }
        
        public static string ModbusGroupLevel {
            get {
                return ResourceManager.GetString("ModbusGroupLevel", resourceCulture);
            }
        }
        
        public static string ModbusGroupName {
            get {
                return ResourceManager.GetString("ModbusGroupName", resourceCulture);
            }
        }
        
        public static string ModbusHeader_Address {
            get {
                return ResourceManager.GetString("ModbusHeader_Address", resourceCulture);
            }
        }
        
        public static string ModbusHeader_Asset1 {
            get {
                return ResourceManager.GetString("ModbusHeader_Asset1", resourceCulture);
            }
        }
        
        public static string ModbusHeader_Asset2 {
            get {
                return ResourceManager.GetString("ModbusHeader_Asset2", resourceCulture);
            }
        }
        
        public static string ModbusHeader_Bit {
            get {
                return ResourceManager.GetString("ModbusHeader_Bit", resourceCulture);
            }
        }
        
        public static string ModbusHeader_Channel {
            get {
                return ResourceManager.GetString("ModbusHeader_Channel", resourceCulture);
            }
        }
        
        public static string ModbusHeader_ChannelName {
            get {
                return ResourceManager.GetString("ModbusHeader_ChannelName", resourceCulture);
            }
        }
        
        public static string ModbusHeader_DataFormat {
            get {
                return ResourceManager.GetString("ModbusHeader_DataFormat", resourceCulture);
            }
        }
        
        public static string ModbusHeader_Group {
            get {
                return ResourceManager.GetString("ModbusHeader_Group", resourceCulture);
            }
        }
        
        public static string ModbusHeader_Maximum {
            get {
                return ResourceManager.GetString("ModbusHeader_Maximum", resourceCulture);
            }
        }
        
        public static string ModbusHeader_MeasurementName {
            get {
                return ResourceManager.GetString("ModbusHeader_MeasurementName", resourceCulture);
            }
        }
        
        public static string ModbusHeader_Minimum {
            get {
                return ResourceManager.GetString("ModbusHeader_Minimum", resourceCulture);
            }
        }
        
        public static string ModbusHeader_SlaveId {
            get {
                return ResourceManager.GetString("ModbusHeader_SlaveId", resourceCulture);
            }
        }
        
        public static string ModbusHeader_Slot {
            get {
                return ResourceManager.GetString("ModbusHeader_Slot", resourceCulture);
            }
        }
        
        public static string ModbusHeader_SubUnits {
            get {
                return ResourceManager.GetString("ModbusHeader_SubUnits", resourceCulture);
            }
        }
        
        public static string ModbusHeader_Unit {
            get {
                return ResourceManager.GetString("ModbusHeader_Unit", resourceCulture);
            }
        }
        
        public static string ModbusHeader_Value {
            get {
                return ResourceManager.GetString("ModbusHeader_Value", resourceCulture);
            }
        }
        
        public static string ModbusImport_Alert {
            get {
                return ResourceManager.GetString("ModbusImport_Alert", resourceCulture);
            }
        }
        
        public static string ModbusImport_Bypassed {
            get {
                return ResourceManager.GetString("ModbusImport_Bypassed", resourceCulture);
            }
        }
        
        public static string ModbusImport_Danger {
            get {
                return ResourceManager.GetString("ModbusImport_Danger", resourceCulture);
            }
        }
        
        public static string ModbusImport_DataValid {
            get {
                return ResourceManager.GetString("ModbusImport_DataValid", resourceCulture);
            }
        }
        
        public static string ModbusImport_ErrorInfo {
            get {
                return ResourceManager.GetString("ModbusImport_ErrorInfo", resourceCulture);
            }
        }
        
        public static string ModbusImport_Fault {
            get {
                return ResourceManager.GetString("ModbusImport_Fault", resourceCulture);
            }
        }
        
        public static string ModbusImport_Float32 {
            get {
                return ResourceManager.GetString("ModbusImport_Float32", resourceCulture);
            }
        }
        
        public static string ModbusImport_RelayActive {
            get {
                return ResourceManager.GetString("ModbusImport_RelayActive", resourceCulture);
            }
        }
        
        public static string ModbusImport_TooManyRecords {
            get {
                return ResourceManager.GetString("ModbusImport_TooManyRecords", resourceCulture);
            }
        }
        
        public static string ModbusImport_TripMultiply {
            get {
                return ResourceManager.GetString("ModbusImport_TripMultiply", resourceCulture);
            }
        }
        
        public static string ModbusImport_UInt16 {
            get {
                return ResourceManager.GetString("ModbusImport_UInt16", resourceCulture);
            }
        }
        
        public static string ModbusImport_UInt32 {
            get {
                return ResourceManager.GetString("ModbusImport_UInt32", resourceCulture);
            }
        }
        
        public static string ModbusImport_UInt64 {
            get {
                return ResourceManager.GetString("ModbusImport_UInt64", resourceCulture);
            }
        }
        
        public static string ModbusImportFailed {
            get {
                return ResourceManager.GetString("ModbusImportFailed", resourceCulture);
            }
        }
        
        public static string ModbusImportSuccess {
            get {
                return ResourceManager.GetString("ModbusImportSuccess", resourceCulture);
            }
        }
        
        public static string ModbusIsBitWide {
            get {
                return ResourceManager.GetString("ModbusIsBitWide", resourceCulture);
            }
        }
        
        public static string ModbusMapHeading {
            get {
                return ResourceManager.GetString("ModbusMapHeading", resourceCulture);
            }
        }
        
        public static string ModbusMapIntroParagraph {
            get {
                return ResourceManager.GetString("ModbusMapIntroParagraph", resourceCulture);
            }
        }
        
        public static string ModbusMapTitle {
            get {
                return ResourceManager.GetString("ModbusMapTitle", resourceCulture);
            }
        }
        
        public static string ModbusMapTypeCustom {
            get {
                return ResourceManager.GetString("ModbusMapTypeCustom", resourceCulture);
            }
        }
        
        public static string ModbusMapTypeStandard {
            get {
                return ResourceManager.GetString("ModbusMapTypeStandard", resourceCulture);
            }
        }
        
        public static string ModbusMeasurementNotFound {
            get {
                return ResourceManager.GetString("ModbusMeasurementNotFound", resourceCulture);
            }
        }
        
        public static string ModbusRegisterTypePackedStatus {
            get {
                return ResourceManager.GetString("ModbusRegisterTypePackedStatus", resourceCulture);
            }
        }
        
        public static string ModbusRegisterTypeScaledValue {
            get {
                return ResourceManager.GetString("ModbusRegisterTypeScaledValue", resourceCulture);
            }
        }
        
        public static string ModbusRegisterTypeSetpointOver {
            get {
                return ResourceManager.GetString("ModbusRegisterTypeSetpointOver", resourceCulture);
            }
        }
        
        public static string ModbusRegisterTypeSetpointUnder {
            get {
                return ResourceManager.GetString("ModbusRegisterTypeSetpointUnder", resourceCulture);
            }
        }
        
        public static string ModbusRegisterTypeStatus {
            get {
                return ResourceManager.GetString("ModbusRegisterTypeStatus", resourceCulture);
            }
        }
        
        public static string ModbusRegisterTypeSystemTime {
            get {
                return ResourceManager.GetString("ModbusRegisterTypeSystemTime", resourceCulture);
            }
        }
        
        public static string ModbusRegisterTypeValue {
            get {
                return ResourceManager.GetString("ModbusRegisterTypeValue", resourceCulture);
            }
        }
        
        public static string ModbusRegisterWidth {
            get {
                return ResourceManager.GetString("ModbusRegisterWidth", resourceCulture);
            }
        }
        
        public static string ModbusRelayNotFound {
            get {
                return ResourceManager.GetString("ModbusRelayNotFound", resourceCulture);
            }
        }
        
        public static string ModbusRxTerminationEnabled {
            get {
                return ResourceManager.GetString("ModbusRxTerminationEnabled", resourceCulture);
            }
        }
        
        public static string ModbusSerial {
            get {
                return ResourceManager.GetString("ModbusSerial", resourceCulture);
            }
        }
        
        public static string ModbusStatus {
            get {
                return ResourceManager.GetString("ModbusStatus", resourceCulture);
            }
        }
        
        public static string ModbusTcp {
            get {
                return ResourceManager.GetString("ModbusTcp", resourceCulture);
            }
        }
        
        public static string ModbusTxTerminationEnabled {
            get {
                return ResourceManager.GetString("ModbusTxTerminationEnabled", resourceCulture);
            }
        }
        
        public static string Modifications {
            get {
                return ResourceManager.GetString("Modifications", resourceCulture);
            }
        }
        
        public static string ModificationsFPHeader {
            get {
                return ResourceManager.GetString("ModificationsFPHeader", resourceCulture);
            }
        }
        
        public static string Module {
            get {
                return ResourceManager.GetString("Module", resourceCulture);
            }
        }
        
        public static string ModuleFirmwareVersion {
            get {
                return ResourceManager.GetString("ModuleFirmwareVersion", resourceCulture);
            }
        }
        
        public static string ModuleFirmwareVersionFPHeader {
            get {
                return ResourceManager.GetString("ModuleFirmwareVersionFPHeader", resourceCulture);
            }
        }
        
        public static string ModuleInsertedIntoSystem {
            get {
                return ResourceManager.GetString("ModuleInsertedIntoSystem", resourceCulture);
            }
        }
        
        public static string ModuleNotCommunicating {
            get {
                return ResourceManager.GetString("ModuleNotCommunicating", resourceCulture);
            }
        }
        
        public static string ModuleRebooted {
            get {
                return ResourceManager.GetString("ModuleRebooted", resourceCulture);
            }
        }
        
        public static string ModuleRemovedFromSystem {
            get {
                return ResourceManager.GetString("ModuleRemovedFromSystem", resourceCulture);
            }
        }
        
        public static string Modules {
            get {
                return ResourceManager.GetString("Modules", resourceCulture);
            }
        }
        
        public static string ModulesToChannels {
            get {
                return ResourceManager.GetString("ModulesToChannels", resourceCulture);
            }
        }
        
        public static string ModuleType {
            get {
                return ResourceManager.GetString("ModuleType", resourceCulture);
            }
        }
        
        public static string ModuleTypes {
            get {
                return ResourceManager.GetString("ModuleTypes", resourceCulture);
            }
        }
        
        public static string More {
            get {
                return ResourceManager.GetString("More", resourceCulture);
            }
        }
        
        public static string MovingCoil {
            get {
                return ResourceManager.GetString("MovingCoil", resourceCulture);
            }
        }
        
        public static string MovingCoilBiasResult {
            get {
                return ResourceManager.GetString("MovingCoilBiasResult", resourceCulture);
            }
        }
        
        public static string MultiCylinderOrderCheckError {
            get {
                return ResourceManager.GetString("MultiCylinderOrderCheckError", resourceCulture);
            }
        }
        
        public static string MultiCylinderRodDiametersCheckError {
            get {
                return ResourceManager.GetString("MultiCylinderRodDiametersCheckError", resourceCulture);
            }
        }
        
        public static string MultiplyStatus {
            get {
                return ResourceManager.GetString("MultiplyStatus", resourceCulture);
            }
        }
        
        public static string MustHaveTwoInputs {
            get {
                return ResourceManager.GetString("MustHaveTwoInputs", resourceCulture);
            }
        }
        
        public static string MustHaveTwoInputsPane {
            get {
                return ResourceManager.GetString("MustHaveTwoInputsPane", resourceCulture);
            }
        }
        
        public static string mV_C {
            get {
                return ResourceManager.GetString("mV_C", resourceCulture);
            }
        }
        
        public static string N {
            get {
                return ResourceManager.GetString("N", resourceCulture);
            }
        }
        
        public static string NA {
            get {
                return ResourceManager.GetString("NA", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string Negative {
            get {
                return ResourceManager.GetString("Negative", resourceCulture);
            }
        }
        
        public static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        public static string NewDatabaseCreated {
            get {
                return ResourceManager.GetString("NewDatabaseCreated", resourceCulture);
            }
        }
        
        public static string NewMenu {
            get {
                return ResourceManager.GetString("NewMenu", resourceCulture);
            }
        }
        
        public static string NewPasswordPrompt {
            get {
                return ResourceManager.GetString("NewPasswordPrompt", resourceCulture);
            }
        }
        
        public static string NextPage {
            get {
                return ResourceManager.GetString("NextPage", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoAssets {
            get {
                return ResourceManager.GetString("NoAssets", resourceCulture);
            }
        }
        
        public static string NoAvailableRevisions {
            get {
                return ResourceManager.GetString("NoAvailableRevisions", resourceCulture);
            }
        }
        
        public static string NoConfigurableAssociations {
            get {
                return ResourceManager.GetString("NoConfigurableAssociations", resourceCulture);
            }
        }
        
        public static string NoData {
            get {
                return ResourceManager.GetString("NoData", resourceCulture);
            }
        }
        
        public static string NodeVoltageTestResult {
            get {
                return ResourceManager.GetString("NodeVoltageTestResult", resourceCulture);
            }
        }
        
        public static string NoFirmwareUpgradeAvailable {
            get {
                return ResourceManager.GetString("NoFirmwareUpgradeAvailable", resourceCulture);
            }
        }
        
        public static string NoModule {
            get {
                return ResourceManager.GetString("NoModule", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string NoneAlias {
            get {
                return ResourceManager.GetString("NoneAlias", resourceCulture);
            }
        }
        
        public static string NoneWord {
            get {
                return ResourceManager.GetString("NoneWord", resourceCulture);
            }
        }
        
        public static string NonLatching {
            get {
                return ResourceManager.GetString("NonLatching", resourceCulture);
            }
        }
        
        public static string NoPhaseTriggerAssociation {
            get {
                return ResourceManager.GetString("NoPhaseTriggerAssociation", resourceCulture);
            }
        }
        
        public static string NoPhaseTriggerAssociationError {
            get {
                return ResourceManager.GetString("NoPhaseTriggerAssociationError", resourceCulture);
            }
        }
        
        public static string NoPhaseTriggerForBoostChannelError {
            get {
                return ResourceManager.GetString("NoPhaseTriggerForBoostChannelError", resourceCulture);
            }
        }
        
        public static string NoPlot {
            get {
                return ResourceManager.GetString("NoPlot", resourceCulture);
            }
        }
        
        public static string NoRangeCheck {
            get {
                return ResourceManager.GetString("NoRangeCheck", resourceCulture);
            }
        }
        
        public static string Normal {
            get {
                return ResourceManager.GetString("Normal", resourceCulture);
            }
        }
        
        public static string NormallyDeenergized {
            get {
                return ResourceManager.GetString("NormallyDeenergized", resourceCulture);
            }
        }
        
        public static string NormallyEnergized {
            get {
                return ResourceManager.GetString("NormallyEnergized", resourceCulture);
            }
        }
        
        public static string NormalOperatingSpeed {
            get {
                return ResourceManager.GetString("NormalOperatingSpeed", resourceCulture);
            }
        }
        
        public static string NormalThrustDirection {
            get {
                return ResourceManager.GetString("NormalThrustDirection", resourceCulture);
            }
        }
        
        public static string NormalTransducerIsValidForMeasurementsError {
            get {
                return ResourceManager.GetString("NormalTransducerIsValidForMeasurementsError", resourceCulture);
            }
        }
        
        public static string NoSubUnits {
            get {
                return ResourceManager.GetString("NoSubUnits", resourceCulture);
            }
        }
        
        public static string Not {
            get {
                return ResourceManager.GetString("Not", resourceCulture);
            }
        }
        
        public static string NotApplicable {
            get {
                return ResourceManager.GetString("NotApplicable", resourceCulture);
            }
        }
        
        public static string NotApplicableDirection {
            get {
                return ResourceManager.GetString("NotApplicableDirection", resourceCulture);
            }
        }
        
        public static string Notch {
            get {
                return ResourceManager.GetString("Notch", resourceCulture);
            }
        }
        
        public static string NotConfigurableModule {
            get {
                return ResourceManager.GetString("NotConfigurableModule", resourceCulture);
            }
        }
        
        public static string NotConfigured {
            get {
                return ResourceManager.GetString("NotConfigured", resourceCulture);
            }
        }
        
        public static string NotConfiguredCaps {
            get {
                return ResourceManager.GetString("NotConfiguredCaps", resourceCulture);
            }
        }
        
        public static string NotConfiguredWithExistingRackSlot {
            get {
                return ResourceManager.GetString("NotConfiguredWithExistingRackSlot", resourceCulture);
            }
        }
        
        public static string NotConnected {
            get {
                return ResourceManager.GetString("NotConnected", resourceCulture);
            }
        }
        
        public static string NotDriving {
            get {
                return ResourceManager.GetString("NotDriving", resourceCulture);
            }
        }
        
        public static string NotDrivingBNC {
            get {
                return ResourceManager.GetString("NotDrivingBNC", resourceCulture);
            }
        }
        
        public static string NotEqual {
            get {
                return ResourceManager.GetString("NotEqual", resourceCulture);
            }
        }
        
        public static string Notes {
            get {
                return ResourceManager.GetString("Notes", resourceCulture);
            }
        }
        
        public static string NothingToConfigure {
            get {
                return ResourceManager.GetString("NothingToConfigure", resourceCulture);
            }
        }
        
        public static string NothingToConfigureCommitDisabled {
            get {
                return ResourceManager.GetString("NothingToConfigureCommitDisabled", resourceCulture);
            }
        }
    }
}
