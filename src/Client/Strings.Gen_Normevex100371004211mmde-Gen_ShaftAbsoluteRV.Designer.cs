namespace Normevex.Client {
    public partial class Strings {
        
        public static string Gen_Normevex100371004211mmde {
            get {
                return ResourceManager.GetString("Gen_Normevex100371004211mmde", resourceCulture);
            }
        }
        
        public static string Gen_Normevex100371004211mmHydro {
            get {
                return ResourceManager.GetString("Gen_Normevex100371004211mmHydro", resourceCulture);
            }
        }
        
        public static string Gen_Normevex100XXSeries5mmor8mm {
            get {
                return ResourceManager.GetString("Gen_Normevex100XXSeries5mmor8mm", resourceCulture);
            }
        }
        
        public static string Gen_Normevex100XXSeries5mmor8mma {
            get {
                return ResourceManager.GetString("Gen_Normevex100XXSeries5mmor8mma", resourceCulture);
            }
        }
        
        public static string Gen_Normevex100XXSeries5mmor8mmHydro {
            get {
                return ResourceManager.GetString("Gen_Normevex100XXSeries5mmor8mmHydro", resourceCulture);
            }
        }
        
        public static string Gen_Normevex1inchLVDT {
            get {
                return ResourceManager.GetString("Gen_Normevex1inchLVDT", resourceCulture);
            }
        }
        
        public static string Gen_Normevex2inchLVDT {
            get {
                return ResourceManager.GetString("Gen_Normevex2inchLVDT", resourceCulture);
            }
        }
        
        public static string Gen_Normevex3301XXSeries5mmor8mm {
            get {
                return ResourceManager.GetString("Gen_Normevex3301XXSeries5mmor8mm", resourceCulture);
            }
        }
        
        public static string Gen_Normevex3301XXSeries5mmor8mma {
            get {
                return ResourceManager.GetString("Gen_Normevex3301XXSeries5mmor8mma", resourceCulture);
            }
        }
        
        public static string Gen_Normevex3309XXSeries5mm {
            get {
                return ResourceManager.GetString("Gen_Normevex3309XXSeries5mm", resourceCulture);
            }
        }
        
        public static string Gen_Normevex3309XXSeries5mma {
            get {
                return ResourceManager.GetString("Gen_Normevex3309XXSeries5mma", resourceCulture);
            }
        }
        
        public static string Gen_NormevexMX2032twowiredriver {
            get {
                return ResourceManager.GetString("Gen_NormevexMX2032twowiredriver", resourceCulture);
            }
        }
        
        public static string Gen_NormevexMX20333WireProbeDriverHydro {
            get {
                return ResourceManager.GetString("Gen_NormevexMX20333WireProbeDriverHydro", resourceCulture);
            }
        }
        
        public static string Gen_microin {
            get {
                return ResourceManager.GetString("Gen_microin", resourceCulture);
            }
        }
        
        public static string Gen_micrometer {
            get {
                return ResourceManager.GetString("Gen_micrometer", resourceCulture);
            }
        }
        
        public static string Gen_mil {
            get {
                return ResourceManager.GetString("Gen_mil", resourceCulture);
            }
        }
        
        public static string Gen_milintgr {
            get {
                return ResourceManager.GetString("Gen_milintgr", resourceCulture);
            }
        }
        
        public static string Gen_Min {
            get {
                return ResourceManager.GetString("Gen_Min", resourceCulture);
            }
        }
        
        public static string Gen_MinAlert {
            get {
                return ResourceManager.GetString("Gen_MinAlert", resourceCulture);
            }
        }
        
        public static string Gen_MinAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_MinAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_MinAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_MinAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_MinCurrentValue {
            get {
                return ResourceManager.GetString("Gen_MinCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_MinDanger {
            get {
                return ResourceManager.GetString("Gen_MinDanger", resourceCulture);
            }
        }
        
        public static string Gen_MinDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_MinDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_MinDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_MinDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_MinDataValid {
            get {
                return ResourceManager.GetString("Gen_MinDataValid", resourceCulture);
            }
        }
        
        public static string Gen_MinScaledValue {
            get {
                return ResourceManager.GetString("Gen_MinScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_minute {
            get {
                return ResourceManager.GetString("Gen_minute", resourceCulture);
            }
        }
        
        public static string Gen_MinuteDescription {
            get {
                return ResourceManager.GetString("Gen_MinuteDescription", resourceCulture);
            }
        }
        
        public static string Gen_mm {
            get {
                return ResourceManager.GetString("Gen_mm", resourceCulture);
            }
        }
        
        public static string Gen_mms {
            get {
                return ResourceManager.GetString("Gen_mms", resourceCulture);
            }
        }
        
        public static string Gen_mms_2 {
            get {
                return ResourceManager.GetString("Gen_mms_2", resourceCulture);
            }
        }
        
        public static string Gen_mmsintgr {
            get {
                return ResourceManager.GetString("Gen_mmsintgr", resourceCulture);
            }
        }
        
        public static string Gen_mph {
            get {
                return ResourceManager.GetString("Gen_mph", resourceCulture);
            }
        }
        
        public static string Gen_ms {
            get {
                return ResourceManager.GetString("Gen_ms", resourceCulture);
            }
        }
        
        public static string Gen_ms_2 {
            get {
                return ResourceManager.GetString("Gen_ms_2", resourceCulture);
            }
        }
        
        public static string Gen_mt {
            get {
                return ResourceManager.GetString("Gen_mt", resourceCulture);
            }
        }
        
        public static string Gen_MVAR {
            get {
                return ResourceManager.GetString("Gen_MVAR", resourceCulture);
            }
        }
        
        public static string Gen_MW {
            get {
                return ResourceManager.GetString("Gen_MW", resourceCulture);
            }
        }
        
        public static string Gen_MX2032with72005mmand8mm {
            get {
                return ResourceManager.GetString("Gen_MX2032with72005mmand8mm", resourceCulture);
            }
        }
        
        public static string Gen_MX2032withMX20305mmand8mm {
            get {
                return ResourceManager.GetString("Gen_MX2032withMX20305mmand8mm", resourceCulture);
            }
        }
        
        public static string Gen_MX2033with72005mmand8mm {
            get {
                return ResourceManager.GetString("Gen_MX2033with72005mmand8mm", resourceCulture);
            }
        }
        
        public static string Gen_MX2033with72005mmand8mma {
            get {
                return ResourceManager.GetString("Gen_MX2033with72005mmand8mma", resourceCulture);
            }
        }
        
        public static string Gen_MX2033withMX20305mmand8mm {
            get {
                return ResourceManager.GetString("Gen_MX2033withMX20305mmand8mm", resourceCulture);
            }
        }
        
        public static string Gen_MX2033withMX20305mmand8mma {
            get {
                return ResourceManager.GetString("Gen_MX2033withMX20305mmand8mma", resourceCulture);
            }
        }
        
        public static string Gen_N {
            get {
                return ResourceManager.GetString("Gen_N", resourceCulture);
            }
        }
        
        public static string Gen_Nm {
            get {
                return ResourceManager.GetString("Gen_Nm", resourceCulture);
            }
        }
        
        public static string Gen_no_unit {
            get {
                return ResourceManager.GetString("Gen_no_unit", resourceCulture);
            }
        }
        
        public static string Gen_Not1X {
            get {
                return ResourceManager.GetString("Gen_Not1X", resourceCulture);
            }
        }
        
        public static string Gen_Not1XAlert {
            get {
                return ResourceManager.GetString("Gen_Not1XAlert", resourceCulture);
            }
        }
        
        public static string Gen_Not1XAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_Not1XAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_Not1XAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_Not1XAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_Not1XCurrentValue {
            get {
                return ResourceManager.GetString("Gen_Not1XCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_Not1XDanger {
            get {
                return ResourceManager.GetString("Gen_Not1XDanger", resourceCulture);
            }
        }
        
        public static string Gen_Not1XDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_Not1XDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_Not1XDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_Not1XDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_Not1XDataValid {
            get {
                return ResourceManager.GetString("Gen_Not1XDataValid", resourceCulture);
            }
        }
        
        public static string Gen_Not1XScaledValue {
            get {
                return ResourceManager.GetString("Gen_Not1XScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_NumRevRotations {
            get {
                return ResourceManager.GetString("Gen_NumRevRotations", resourceCulture);
            }
        }
        
        public static string Gen_NumRevRotationsAlert {
            get {
                return ResourceManager.GetString("Gen_NumRevRotationsAlert", resourceCulture);
            }
        }
        
        public static string Gen_NumRevRotationsAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_NumRevRotationsAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_NumRevRotationsAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_NumRevRotationsAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_NumRevRotationsCurrentValue {
            get {
                return ResourceManager.GetString("Gen_NumRevRotationsCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_NumRevRotationsDanger {
            get {
                return ResourceManager.GetString("Gen_NumRevRotationsDanger", resourceCulture);
            }
        }
        
        public static string Gen_NumRevRotationsDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_NumRevRotationsDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_NumRevRotationsDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_NumRevRotationsDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_NumRevRotationsDataValid {
            get {
                return ResourceManager.GetString("Gen_NumRevRotationsDataValid", resourceCulture);
            }
        }
        
        public static string Gen_NumRevRotationsScaledValue {
            get {
                return ResourceManager.GetString("Gen_NumRevRotationsScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_nX {
            get {
                return ResourceManager.GetString("Gen_nX", resourceCulture);
            }
        }
        
        public static string Gen_nXAmplitude {
            get {
                return ResourceManager.GetString("Gen_nXAmplitude", resourceCulture);
            }
        }
        
        public static string Gen_nXPhase {
            get {
                return ResourceManager.GetString("Gen_nXPhase", resourceCulture);
            }
        }
        
        public static string Gen_Open {
            get {
                return ResourceManager.GetString("Gen_Open", resourceCulture);
            }
        }
        
        public static string Gen_ORBP {
            get {
                return ResourceManager.GetString("Gen_ORBP", resourceCulture);
            }
        }
        
        public static string Gen_ORBPAlert {
            get {
                return ResourceManager.GetString("Gen_ORBPAlert", resourceCulture);
            }
        }
        
        public static string Gen_ORBPAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_ORBPAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_ORBPAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_ORBPAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_ORBPCurrentValue {
            get {
                return ResourceManager.GetString("Gen_ORBPCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_ORBPDanger {
            get {
                return ResourceManager.GetString("Gen_ORBPDanger", resourceCulture);
            }
        }
        
        public static string Gen_ORBPDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_ORBPDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_ORBPDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_ORBPDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_ORBPDataValid {
            get {
                return ResourceManager.GetString("Gen_ORBPDataValid", resourceCulture);
            }
        }
        
        public static string Gen_ORBPScaledValue {
            get {
                return ResourceManager.GetString("Gen_ORBPScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_PeakSpeed {
            get {
                return ResourceManager.GetString("Gen_PeakSpeed", resourceCulture);
            }
        }
        
        public static string Gen_Percent {
            get {
                return ResourceManager.GetString("Gen_Percent", resourceCulture);
            }
        }
        
        public static string Gen_PhaseTrigger {
            get {
                return ResourceManager.GetString("Gen_PhaseTrigger", resourceCulture);
            }
        }
        
        public static string Gen_PhaseTriggerAsyncWaveform {
            get {
                return ResourceManager.GetString("Gen_PhaseTriggerAsyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_PkSpeed {
            get {
                return ResourceManager.GetString("Gen_PkSpeed", resourceCulture);
            }
        }
        
        public static string Gen_Position {
            get {
                return ResourceManager.GetString("Gen_Position", resourceCulture);
            }
        }
        
        public static string Gen_Pound {
            get {
                return ResourceManager.GetString("Gen_Pound", resourceCulture);
            }
        }
        
        public static string Gen_pound_lbs {
            get {
                return ResourceManager.GetString("Gen_pound_lbs", resourceCulture);
            }
        }
        
        public static string Gen_PPEccentricity {
            get {
                return ResourceManager.GetString("Gen_PPEccentricity", resourceCulture);
            }
        }
        
        public static string Gen_PressureandSound {
            get {
                return ResourceManager.GetString("Gen_PressureandSound", resourceCulture);
            }
        }
        
        public static string Gen_PressureBandpass1 {
            get {
                return ResourceManager.GetString("Gen_PressureBandpass1", resourceCulture);
            }
        }
        
        public static string Gen_PressureBandpass2 {
            get {
                return ResourceManager.GetString("Gen_PressureBandpass2", resourceCulture);
            }
        }
        
        public static string Gen_PressureBandpass3 {
            get {
                return ResourceManager.GetString("Gen_PressureBandpass3", resourceCulture);
            }
        }
        
        public static string Gen_Primary2Alert {
            get {
                return ResourceManager.GetString("Gen_Primary2Alert", resourceCulture);
            }
        }
        
        public static string Gen_Primary2AlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_Primary2AlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_Primary2AlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_Primary2AlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_Primary2CurrentValue {
            get {
                return ResourceManager.GetString("Gen_Primary2CurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_Primary2Danger {
            get {
                return ResourceManager.GetString("Gen_Primary2Danger", resourceCulture);
            }
        }
        
        public static string Gen_Primary2DangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_Primary2DangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_Primary2DangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_Primary2DangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_Primary2DataValid {
            get {
                return ResourceManager.GetString("Gen_Primary2DataValid", resourceCulture);
            }
        }
        
        public static string Gen_Primary2ScaledValue {
            get {
                return ResourceManager.GetString("Gen_Primary2ScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_Process {
            get {
                return ResourceManager.GetString("Gen_Process", resourceCulture);
            }
        }
        
        public static string Gen_ProcessVariable0to10 {
            get {
                return ResourceManager.GetString("Gen_ProcessVariable0to10", resourceCulture);
            }
        }
        
        public static string Gen_ProcessVariable0to5V {
            get {
                return ResourceManager.GetString("Gen_ProcessVariable0to5V", resourceCulture);
            }
        }
        
        public static string Gen_ProcessVariable1to5V {
            get {
                return ResourceManager.GetString("Gen_ProcessVariable1to5V", resourceCulture);
            }
        }
        
        public static string Gen_ProcessVariable4to20mA {
            get {
                return ResourceManager.GetString("Gen_ProcessVariable4to20mA", resourceCulture);
            }
        }
        
        public static string Gen_ProcessVariable4to20mathrough68ohms {
            get {
                return ResourceManager.GetString("Gen_ProcessVariable4to20mathrough68ohms", resourceCulture);
            }
        }
        
        public static string Gen_ProcessVariableTMM {
            get {
                return ResourceManager.GetString("Gen_ProcessVariableTMM", resourceCulture);
            }
        }
        
        public static string Gen_ProcessVariableUMM {
            get {
                return ResourceManager.GetString("Gen_ProcessVariableUMM", resourceCulture);
            }
        }
        
        public static string Gen_ProcessVariableUMMPowered4to20mA {
            get {
                return ResourceManager.GetString("Gen_ProcessVariableUMMPowered4to20mA", resourceCulture);
            }
        }
        
        public static string Gen_psi {
            get {
                return ResourceManager.GetString("Gen_psi", resourceCulture);
            }
        }
        
        public static string Gen_psia {
            get {
                return ResourceManager.GetString("Gen_psia", resourceCulture);
            }
        }
        
        public static string Gen_psig {
            get {
                return ResourceManager.GetString("Gen_psig", resourceCulture);
            }
        }
        
        public static string Gen_Q2Reduced {
            get {
                return ResourceManager.GetString("Gen_Q2Reduced", resourceCulture);
            }
        }
        
        public static string Gen_QSquaredReduced {
            get {
                return ResourceManager.GetString("Gen_QSquaredReduced", resourceCulture);
            }
        }
        
        public static string Gen_RackFault {
            get {
                return ResourceManager.GetString("Gen_RackFault", resourceCulture);
            }
        }
        
        public static string Gen_RackInhibit {
            get {
                return ResourceManager.GetString("Gen_RackInhibit", resourceCulture);
            }
        }
        
        public static string Gen_RackPower1 {
            get {
                return ResourceManager.GetString("Gen_RackPower1", resourceCulture);
            }
        }
        
        public static string Gen_RackPower2 {
            get {
                return ResourceManager.GetString("Gen_RackPower2", resourceCulture);
            }
        }
        
        public static string Gen_RackReset {
            get {
                return ResourceManager.GetString("Gen_RackReset", resourceCulture);
            }
        }
        
        public static string Gen_RackSpecialAlarmInhibit {
            get {
                return ResourceManager.GetString("Gen_RackSpecialAlarmInhibit", resourceCulture);
            }
        }
        
        public static string Gen_RackTripMultiply {
            get {
                return ResourceManager.GetString("Gen_RackTripMultiply", resourceCulture);
            }
        }
        
        public static string Gen_RadialVibration {
            get {
                return ResourceManager.GetString("Gen_RadialVibration", resourceCulture);
            }
        }
        
        public static string Gen_RadialVibrationAsyncWaveform {
            get {
                return ResourceManager.GetString("Gen_RadialVibrationAsyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_RadialVibrationSyncWaveform {
            get {
                return ResourceManager.GetString("Gen_RadialVibrationSyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_rads {
            get {
                return ResourceManager.GetString("Gen_rads", resourceCulture);
            }
        }
        
        public static string Gen_ratio {
            get {
                return ResourceManager.GetString("Gen_ratio", resourceCulture);
            }
        }
        
        public static string Gen_RatioSet {
            get {
                return ResourceManager.GetString("Gen_RatioSet", resourceCulture);
            }
        }
        
        public static string Gen_Rc {
            get {
                return ResourceManager.GetString("Gen_Rc", resourceCulture);
            }
        }
        
        public static string Gen_RCM {
            get {
                return ResourceManager.GetString("Gen_RCM", resourceCulture);
            }
        }
        
        public static string Gen_RecipCrankcaseVelocity {
            get {
                return ResourceManager.GetString("Gen_RecipCrankcaseVelocity", resourceCulture);
            }
        }
        
        public static string Gen_RecipCrankcaseVelocityAsyncWaveform {
            get {
                return ResourceManager.GetString("Gen_RecipCrankcaseVelocityAsyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_RecipCrankcaseVelocitySyncWaveform {
            get {
                return ResourceManager.GetString("Gen_RecipCrankcaseVelocitySyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_RecipCylinderPress {
            get {
                return ResourceManager.GetString("Gen_RecipCylinderPress", resourceCulture);
            }
        }
        
        public static string Gen_RecipImpact {
            get {
                return ResourceManager.GetString("Gen_RecipImpact", resourceCulture);
            }
        }
        
        public static string Gen_RecipImpactAsyncWaveform {
            get {
                return ResourceManager.GetString("Gen_RecipImpactAsyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_RecipImpactSyncWaveform {
            get {
                return ResourceManager.GetString("Gen_RecipImpactSyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_Reciprocating {
            get {
                return ResourceManager.GetString("Gen_Reciprocating", resourceCulture);
            }
        }
        
        public static string Gen_RecipRodDrop {
            get {
                return ResourceManager.GetString("Gen_RecipRodDrop", resourceCulture);
            }
        }
        
        public static string Gen_RecipRodDropAsyncWaveform {
            get {
                return ResourceManager.GetString("Gen_RecipRodDropAsyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_RecipRodDropSyncWaveform {
            get {
                return ResourceManager.GetString("Gen_RecipRodDropSyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_RecipRodPosition {
            get {
                return ResourceManager.GetString("Gen_RecipRodPosition", resourceCulture);
            }
        }
        
        public static string Gen_Reduced {
            get {
                return ResourceManager.GetString("Gen_Reduced", resourceCulture);
            }
        }
        
        public static string Gen_Relay {
            get {
                return ResourceManager.GetString("Gen_Relay", resourceCulture);
            }
        }
        
        public static string Gen_RelayOutput1 {
            get {
                return ResourceManager.GetString("Gen_RelayOutput1", resourceCulture);
            }
        }
        
        public static string Gen_RelayOutput2 {
            get {
                return ResourceManager.GetString("Gen_RelayOutput2", resourceCulture);
            }
        }
        
        public static string Gen_RelayOutput3 {
            get {
                return ResourceManager.GetString("Gen_RelayOutput3", resourceCulture);
            }
        }
        
        public static string Gen_RelayOutput4 {
            get {
                return ResourceManager.GetString("Gen_RelayOutput4", resourceCulture);
            }
        }
        
        public static string Gen_ReversePeakSpeedAlert {
            get {
                return ResourceManager.GetString("Gen_ReversePeakSpeedAlert", resourceCulture);
            }
        }
        
        public static string Gen_ReversePeakSpeedAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_ReversePeakSpeedAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_ReversePeakSpeedAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_ReversePeakSpeedAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_ReversePeakSpeedCurrentValue {
            get {
                return ResourceManager.GetString("Gen_ReversePeakSpeedCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_ReversePeakSpeedDanger {
            get {
                return ResourceManager.GetString("Gen_ReversePeakSpeedDanger", resourceCulture);
            }
        }
        
        public static string Gen_ReversePeakSpeedDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_ReversePeakSpeedDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_ReversePeakSpeedDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_ReversePeakSpeedDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_ReversePeakSpeedDataValid {
            get {
                return ResourceManager.GetString("Gen_ReversePeakSpeedDataValid", resourceCulture);
            }
        }
        
        public static string Gen_ReversePeakSpeedScaledValue {
            get {
                return ResourceManager.GetString("Gen_ReversePeakSpeedScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_ReverseRotation {
            get {
                return ResourceManager.GetString("Gen_ReverseRotation", resourceCulture);
            }
        }
        
        public static string Gen_ReverseRotationAsyncWaveform {
            get {
                return ResourceManager.GetString("Gen_ReverseRotationAsyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_ReverseRotationB {
            get {
                return ResourceManager.GetString("Gen_ReverseRotationB", resourceCulture);
            }
        }
        
        public static string Gen_ReverseRotationBAsyncWaveform {
            get {
                return ResourceManager.GetString("Gen_ReverseRotationBAsyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_ReverseSpeed {
            get {
                return ResourceManager.GetString("Gen_ReverseSpeed", resourceCulture);
            }
        }
        
        public static string Gen_ReverseSpeedAlert {
            get {
                return ResourceManager.GetString("Gen_ReverseSpeedAlert", resourceCulture);
            }
        }
        
        public static string Gen_ReverseSpeedAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_ReverseSpeedAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_ReverseSpeedAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_ReverseSpeedAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_ReverseSpeedCurrentValue {
            get {
                return ResourceManager.GetString("Gen_ReverseSpeedCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_ReverseSpeedDanger {
            get {
                return ResourceManager.GetString("Gen_ReverseSpeedDanger", resourceCulture);
            }
        }
        
        public static string Gen_ReverseSpeedDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_ReverseSpeedDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_ReverseSpeedDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_ReverseSpeedDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_ReverseSpeedDataValid {
            get {
                return ResourceManager.GetString("Gen_ReverseSpeedDataValid", resourceCulture);
            }
        }
        
        public static string Gen_ReverseSpeedScaledValue {
            get {
                return ResourceManager.GetString("Gen_ReverseSpeedScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_RevPeakSpeed {
            get {
                return ResourceManager.GetString("Gen_RevPeakSpeed", resourceCulture);
            }
        }
        
        public static string Gen_revs {
            get {
                return ResourceManager.GetString("Gen_revs", resourceCulture);
            }
        }
        
        public static string Gen_RodRunout {
            get {
                return ResourceManager.GetString("Gen_RodRunout", resourceCulture);
            }
        }
        
        public static string Gen_RodRunoutAlert {
            get {
                return ResourceManager.GetString("Gen_RodRunoutAlert", resourceCulture);
            }
        }
        
        public static string Gen_RodRunoutAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_RodRunoutAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_RodRunoutAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_RodRunoutAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_RodRunoutCurrentValue {
            get {
                return ResourceManager.GetString("Gen_RodRunoutCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_RodRunoutDanger {
            get {
                return ResourceManager.GetString("Gen_RodRunoutDanger", resourceCulture);
            }
        }
        
        public static string Gen_RodRunoutDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_RodRunoutDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_RodRunoutDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_RodRunoutDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_RodRunoutDataValid {
            get {
                return ResourceManager.GetString("Gen_RodRunoutDataValid", resourceCulture);
            }
        }
        
        public static string Gen_RodRunoutScaledValue {
            get {
                return ResourceManager.GetString("Gen_RodRunoutScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_RollingElementBearing {
            get {
                return ResourceManager.GetString("Gen_RollingElementBearing", resourceCulture);
            }
        }
        
        public static string Gen_RotationandSpeed {
            get {
                return ResourceManager.GetString("Gen_RotationandSpeed", resourceCulture);
            }
        }
        
        public static string Gen_RotorAcceleration {
            get {
                return ResourceManager.GetString("Gen_RotorAcceleration", resourceCulture);
            }
        }
        
        public static string Gen_RPM {
            get {
                return ResourceManager.GetString("Gen_RPM", resourceCulture);
            }
        }
        
        public static string Gen_rpmmin {
            get {
                return ResourceManager.GetString("Gen_rpmmin", resourceCulture);
            }
        }
        
        public static string Gen_RVwithSmax {
            get {
                return ResourceManager.GetString("Gen_RVwithSmax", resourceCulture);
            }
        }
        
        public static string Gen_s {
            get {
                return ResourceManager.GetString("Gen_s", resourceCulture);
            }
        }
        
        public static string Gen_SA6200AGeneralPurposeAccelerometer {
            get {
                return ResourceManager.GetString("Gen_SA6200AGeneralPurposeAccelerometer", resourceCulture);
            }
        }
        
        public static string Gen_SA6350HighTemperatureAccelerometer {
            get {
                return ResourceManager.GetString("Gen_SA6350HighTemperatureAccelerometer", resourceCulture);
            }
        }
        
        public static string Gen_SAM {
            get {
                return ResourceManager.GetString("Gen_SAM", resourceCulture);
            }
        }
        
        public static string Gen_Second {
            get {
                return ResourceManager.GetString("Gen_Second", resourceCulture);
            }
        }
        
        public static string Gen_ShaftAbsDirect {
            get {
                return ResourceManager.GetString("Gen_ShaftAbsDirect", resourceCulture);
            }
        }
        
        public static string Gen_ShaftAbsolute {
            get {
                return ResourceManager.GetString("Gen_ShaftAbsolute", resourceCulture);
            }
        }
        
        public static string Gen_ShaftAbsoluteRV {
            get {
                return ResourceManager.GetString("Gen_ShaftAbsoluteRV", resourceCulture);
            }
        }
    }
}
