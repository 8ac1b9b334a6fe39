namespace Normevex.Client {
    public partial class Strings {

        public static string Gen_AddednXVectorPhaseDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorPhaseDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorPhaseDataValid {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorPhaseDataValid", resourceCulture);
            }
        }
        
        public static string Gen_AddednXVectorPhaseScaledValue {
            get {
                return ResourceManager.GetString("Gen_AddednXVectorPhaseScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_AeroAccel {
            get {
                return ResourceManager.GetString("Gen_AeroAccel", resourceCulture);
            }
        }
        
        public static string Gen_AeroAccelAsyncWaveform {
            get {
                return ResourceManager.GetString("Gen_AeroAccelAsyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_AeroAccelSyncWaveform {
            get {
                return ResourceManager.GetString("Gen_AeroAccelSyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_Aeroderivative {
            get {
                return ResourceManager.GetString("Gen_Aeroderivative", resourceCulture);
            }
        }
        
        public static string Gen_AeroVelocity {
            get {
                return ResourceManager.GetString("Gen_AeroVelocity", resourceCulture);
            }
        }
        
        public static string Gen_AeroVelocityAsyncWaveform {
            get {
                return ResourceManager.GetString("Gen_AeroVelocityAsyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_AeroVelocityBandpass {
            get {
                return ResourceManager.GetString("Gen_AeroVelocityBandpass", resourceCulture);
            }
        }
        
        public static string Gen_AeroVelocitySyncWaveform {
            get {
                return ResourceManager.GetString("Gen_AeroVelocitySyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_AeroVelocityTracking {
            get {
                return ResourceManager.GetString("Gen_AeroVelocityTracking", resourceCulture);
            }
        }
        
        public static string Gen_AsyncWaveform {
            get {
                return ResourceManager.GetString("Gen_AsyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_atm {
            get {
                return ResourceManager.GetString("Gen_atm", resourceCulture);
            }
        }
        
        public static string Gen_Average {
            get {
                return ResourceManager.GetString("Gen_Average", resourceCulture);
            }
        }
        
        public static string Gen_AverageGap {
            get {
                return ResourceManager.GetString("Gen_AverageGap", resourceCulture);
            }
        }
        
        public static string Gen_AveragePistonPos {
            get {
                return ResourceManager.GetString("Gen_AveragePistonPos", resourceCulture);
            }
        }
        
        public static string Gen_AverageTempAlert {
            get {
                return ResourceManager.GetString("Gen_AverageTempAlert", resourceCulture);
            }
        }
        
        public static string Gen_AverageTempAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_AverageTempAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_AverageTempAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_AverageTempAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_AverageTempCurrentValue {
            get {
                return ResourceManager.GetString("Gen_AverageTempCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_AverageTempDanger {
            get {
                return ResourceManager.GetString("Gen_AverageTempDanger", resourceCulture);
            }
        }
        
        public static string Gen_AverageTempDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_AverageTempDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_AverageTempDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_AverageTempDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_AverageTempDataValid {
            get {
                return ResourceManager.GetString("Gen_AverageTempDataValid", resourceCulture);
            }
        }
        
        public static string Gen_AverageTemperature {
            get {
                return ResourceManager.GetString("Gen_AverageTemperature", resourceCulture);
            }
        }
        
        public static string Gen_AverageTempScaledValue {
            get {
                return ResourceManager.GetString("Gen_AverageTempScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_AxialPosition {
            get {
                return ResourceManager.GetString("Gen_AxialPosition", resourceCulture);
            }
        }
        
        public static string Gen_AxialPositionAsyncWaveform {
            get {
                return ResourceManager.GetString("Gen_AxialPositionAsyncWaveform", resourceCulture);
            }
        }
        
        public static string Gen_AxialVibration {
            get {
                return ResourceManager.GetString("Gen_AxialVibration", resourceCulture);
            }
        }
        
        public static string Gen_BallSpin {
            get {
                return ResourceManager.GetString("Gen_BallSpin", resourceCulture);
            }
        }
        
        public static string Gen_BallSpinAlert {
            get {
                return ResourceManager.GetString("Gen_BallSpinAlert", resourceCulture);
            }
        }
        
        public static string Gen_BallSpinAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BallSpinAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BallSpinAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BallSpinAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BallSpinCurrentValue {
            get {
                return ResourceManager.GetString("Gen_BallSpinCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_BallSpinDanger {
            get {
                return ResourceManager.GetString("Gen_BallSpinDanger", resourceCulture);
            }
        }
        
        public static string Gen_BallSpinDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BallSpinDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BallSpinDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BallSpinDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BallSpinDataValid {
            get {
                return ResourceManager.GetString("Gen_BallSpinDataValid", resourceCulture);
            }
        }
        
        public static string Gen_BallSpinScaledValue {
            get {
                return ResourceManager.GetString("Gen_BallSpinScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_Bandpass {
            get {
                return ResourceManager.GetString("Gen_Bandpass", resourceCulture);
            }
        }
        
        public static string Gen_Bandpass0Alert {
            get {
                return ResourceManager.GetString("Gen_Bandpass0Alert", resourceCulture);
            }
        }
        
        public static string Gen_Bandpass0AlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_Bandpass0AlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_Bandpass0AlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_Bandpass0AlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_Bandpass0CurrentValue {
            get {
                return ResourceManager.GetString("Gen_Bandpass0CurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_Bandpass0Danger {
            get {
                return ResourceManager.GetString("Gen_Bandpass0Danger", resourceCulture);
            }
        }
        
        public static string Gen_Bandpass0DangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_Bandpass0DangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_Bandpass0DangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_Bandpass0DangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_Bandpass0DataValid {
            get {
                return ResourceManager.GetString("Gen_Bandpass0DataValid", resourceCulture);
            }
        }
        
        public static string Gen_Bandpass0ScaledValue {
            get {
                return ResourceManager.GetString("Gen_Bandpass0ScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass1 {
            get {
                return ResourceManager.GetString("Gen_BandPass1", resourceCulture);
            }
        }
        
        public static string Gen_BandPass1Alert {
            get {
                return ResourceManager.GetString("Gen_BandPass1Alert", resourceCulture);
            }
        }
        
        public static string Gen_BandPass1AlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass1AlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass1AlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass1AlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass1CurrentValue {
            get {
                return ResourceManager.GetString("Gen_BandPass1CurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass1Danger {
            get {
                return ResourceManager.GetString("Gen_BandPass1Danger", resourceCulture);
            }
        }
        
        public static string Gen_BandPass1DangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass1DangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass1DangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass1DangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass1DataValid {
            get {
                return ResourceManager.GetString("Gen_BandPass1DataValid", resourceCulture);
            }
        }
        
        public static string Gen_BandPass1ScaledValue {
            get {
                return ResourceManager.GetString("Gen_BandPass1ScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass2 {
            get {
                return ResourceManager.GetString("Gen_BandPass2", resourceCulture);
            }
        }
        
        public static string Gen_BandPass2Alert {
            get {
                return ResourceManager.GetString("Gen_BandPass2Alert", resourceCulture);
            }
        }
        
        public static string Gen_BandPass2AlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass2AlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass2AlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass2AlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass2CurrentValue {
            get {
                return ResourceManager.GetString("Gen_BandPass2CurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass2Danger {
            get {
                return ResourceManager.GetString("Gen_BandPass2Danger", resourceCulture);
            }
        }
        
        public static string Gen_BandPass2DangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass2DangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass2DangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass2DangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass2DataValid {
            get {
                return ResourceManager.GetString("Gen_BandPass2DataValid", resourceCulture);
            }
        }
        
        public static string Gen_BandPass2ScaledValue {
            get {
                return ResourceManager.GetString("Gen_BandPass2ScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass3 {
            get {
                return ResourceManager.GetString("Gen_BandPass3", resourceCulture);
            }
        }
        
        public static string Gen_BandPass3Alert {
            get {
                return ResourceManager.GetString("Gen_BandPass3Alert", resourceCulture);
            }
        }
        
        public static string Gen_BandPass3AlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass3AlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass3AlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass3AlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass3CurrentValue {
            get {
                return ResourceManager.GetString("Gen_BandPass3CurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass3Danger {
            get {
                return ResourceManager.GetString("Gen_BandPass3Danger", resourceCulture);
            }
        }
        
        public static string Gen_BandPass3DangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass3DangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass3DangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass3DangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass3DataValid {
            get {
                return ResourceManager.GetString("Gen_BandPass3DataValid", resourceCulture);
            }
        }
        
        public static string Gen_BandPass3ScaledValue {
            get {
                return ResourceManager.GetString("Gen_BandPass3ScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass4 {
            get {
                return ResourceManager.GetString("Gen_BandPass4", resourceCulture);
            }
        }
        
        public static string Gen_BandPass4Alert {
            get {
                return ResourceManager.GetString("Gen_BandPass4Alert", resourceCulture);
            }
        }
        
        public static string Gen_BandPass4AlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass4AlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass4AlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass4AlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass4CurrentValue {
            get {
                return ResourceManager.GetString("Gen_BandPass4CurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass4Danger {
            get {
                return ResourceManager.GetString("Gen_BandPass4Danger", resourceCulture);
            }
        }
        
        public static string Gen_BandPass4DangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass4DangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass4DangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass4DangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass4DataValid {
            get {
                return ResourceManager.GetString("Gen_BandPass4DataValid", resourceCulture);
            }
        }
        
        public static string Gen_BandPass4ScaledValue {
            get {
                return ResourceManager.GetString("Gen_BandPass4ScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass5 {
            get {
                return ResourceManager.GetString("Gen_BandPass5", resourceCulture);
            }
        }
        
        public static string Gen_BandPass5Alert {
            get {
                return ResourceManager.GetString("Gen_BandPass5Alert", resourceCulture);
            }
        }
        
        public static string Gen_BandPass5AlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass5AlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass5AlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass5AlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass5CurrentValue {
            get {
                return ResourceManager.GetString("Gen_BandPass5CurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass5Danger {
            get {
                return ResourceManager.GetString("Gen_BandPass5Danger", resourceCulture);
            }
        }
        
        public static string Gen_BandPass5DangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass5DangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass5DangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass5DangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass5DataValid {
            get {
                return ResourceManager.GetString("Gen_BandPass5DataValid", resourceCulture);
            }
        }
        
        public static string Gen_BandPass5ScaledValue {
            get {
                return ResourceManager.GetString("Gen_BandPass5ScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass6 {
            get {
                return ResourceManager.GetString("Gen_BandPass6", resourceCulture);
            }
        }
        
        public static string Gen_BandPass6Alert {
            get {
                return ResourceManager.GetString("Gen_BandPass6Alert", resourceCulture);
            }
        }
        
        public static string Gen_BandPass6AlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass6AlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass6AlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass6AlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass6CurrentValue {
            get {
                return ResourceManager.GetString("Gen_BandPass6CurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass6Danger {
            get {
                return ResourceManager.GetString("Gen_BandPass6Danger", resourceCulture);
            }
        }
        
        public static string Gen_BandPass6DangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass6DangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass6DangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass6DangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass6DataValid {
            get {
                return ResourceManager.GetString("Gen_BandPass6DataValid", resourceCulture);
            }
        }
        
        public static string Gen_BandPass6ScaledValue {
            get {
                return ResourceManager.GetString("Gen_BandPass6ScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass7 {
            get {
                return ResourceManager.GetString("Gen_BandPass7", resourceCulture);
            }
        }
        
        public static string Gen_BandPass7Alert {
            get {
                return ResourceManager.GetString("Gen_BandPass7Alert", resourceCulture);
            }
        }
        
        public static string Gen_BandPass7AlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass7AlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass7AlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass7AlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass7CurrentValue {
            get {
                return ResourceManager.GetString("Gen_BandPass7CurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass7Danger {
            get {
                return ResourceManager.GetString("Gen_BandPass7Danger", resourceCulture);
            }
        }
        
        public static string Gen_BandPass7DangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass7DangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass7DangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass7DangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass7DataValid {
            get {
                return ResourceManager.GetString("Gen_BandPass7DataValid", resourceCulture);
            }
        }
        
        public static string Gen_BandPass7ScaledValue {
            get {
                return ResourceManager.GetString("Gen_BandPass7ScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass8 {
            get {
                return ResourceManager.GetString("Gen_BandPass8", resourceCulture);
            }
        }
        
        public static string Gen_BandPass8Alert {
            get {
                return ResourceManager.GetString("Gen_BandPass8Alert", resourceCulture);
            }
        }
        
        public static string Gen_BandPass8AlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass8AlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass8AlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass8AlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass8CurrentValue {
            get {
                return ResourceManager.GetString("Gen_BandPass8CurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_BandPass8Danger {
            get {
                return ResourceManager.GetString("Gen_BandPass8Danger", resourceCulture);
            }
        }
        
        public static string Gen_BandPass8DangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass8DangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass8DangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_BandPass8DangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_BandPass8DataValid {
            get {
                return ResourceManager.GetString("Gen_BandPass8DataValid", resourceCulture);
            }
        }
        
        public static string Gen_BandPass8ScaledValue {
            get {
                return ResourceManager.GetString("Gen_BandPass8ScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_BandpassAccel {
            get {
                return ResourceManager.GetString("Gen_BandpassAccel", resourceCulture);
            }
        }
        
        public static string Gen_BandpassDisp1 {
            get {
                return ResourceManager.GetString("Gen_BandpassDisp1", resourceCulture);
            }
        }
        
        public static string Gen_BandpassDisp2 {
            get {
                return ResourceManager.GetString("Gen_BandpassDisp2", resourceCulture);
            }
        }
        
        public static string Gen_BandpassPressure1 {
            get {
                return ResourceManager.GetString("Gen_BandpassPressure1", resourceCulture);
            }
        }
        
        public static string Gen_BandpassPressure2 {
            get {
                return ResourceManager.GetString("Gen_BandpassPressure2", resourceCulture);
            }
        }
        
        public static string Gen_BandpassPressure3 {
            get {
                return ResourceManager.GetString("Gen_BandpassPressure3", resourceCulture);
            }
        }
        
        public static string Gen_BandpassVelocity {
            get {
                return ResourceManager.GetString("Gen_BandpassVelocity", resourceCulture);
            }
        }
        
        public static string Gen_Bar {
            get {
                return ResourceManager.GetString("Gen_Bar", resourceCulture);
            }
        }
        
        public static string Gen_Bara {
            get {
                return ResourceManager.GetString("Gen_Bara", resourceCulture);
            }
        }
        
        public static string Gen_Barg {
            get {
                return ResourceManager.GetString("Gen_Barg", resourceCulture);
            }
        }
        
        public static string Gen_Bias {
            get {
                return ResourceManager.GetString("Gen_Bias", resourceCulture);
            }
        }
        
        public static string Gen_BN330016mmHTPS {
            get {
                return ResourceManager.GetString("Gen_BN330016mmHTPS", resourceCulture);
            }
        }
        
        public static string Gen_BN330016mmHTPSa {
            get {
                return ResourceManager.GetString("Gen_BN330016mmHTPSa", resourceCulture);
            }
        }
        
        public static string Gen_BN330016mmHTPScide {
            get {
                return ResourceManager.GetString("Gen_BN330016mmHTPScide", resourceCulture);
            }
        }
        
        public static string Gen_BN330016mmHTPSde {
            get {
                return ResourceManager.GetString("Gen_BN330016mmHTPSde", resourceCulture);
            }
        }
        
        public static string Gen_BN3300and3300XLSeries5mmor8mm {
            get {
                return ResourceManager.GetString("Gen_BN3300and3300XLSeries5mmor8mm", resourceCulture);
            }
        }
        
        public static string Gen_BN3300and3300XLSeries5mmor8mma {
            get {
                return ResourceManager.GetString("Gen_BN3300and3300XLSeries5mmor8mma", resourceCulture);
            }
        }
        
        public static string Gen_BN3300RAM {
            get {
                return ResourceManager.GetString("Gen_BN3300RAM", resourceCulture);
            }
        }
        
        public static string Gen_BN3300RAMa {
            get {
                return ResourceManager.GetString("Gen_BN3300RAMa", resourceCulture);
            }
        }
        
        public static string Gen_BN3300XL11mm {
            get {
                return ResourceManager.GetString("Gen_BN3300XL11mm", resourceCulture);
            }
        }
        
        public static string Gen_BN3300XL11mma {
            get {
                return ResourceManager.GetString("Gen_BN3300XL11mma", resourceCulture);
            }
        }
        
        public static string Gen_BN3300XL11mmcide {
            get {
                return ResourceManager.GetString("Gen_BN3300XL11mmcide", resourceCulture);
            }
        }
        
        public static string Gen_BN3300XL11mmde {
            get {
                return ResourceManager.GetString("Gen_BN3300XL11mmde", resourceCulture);
            }
        }
        
        public static string Gen_BN3300XLNsV {
            get {
                return ResourceManager.GetString("Gen_BN3300XLNsV", resourceCulture);
            }
        }
        
        public static string Gen_BN3300XLNsVa {
            get {
                return ResourceManager.GetString("Gen_BN3300XLNsVa", resourceCulture);
            }
        }
        
        public static string Gen_BN330400 {
            get {
                return ResourceManager.GetString("Gen_BN330400", resourceCulture);
            }
        }
        
        public static string Gen_BN330425 {
            get {
                return ResourceManager.GetString("Gen_BN330425", resourceCulture);
            }
        }
        
        public static string Gen_BN720011mm {
            get {
                return ResourceManager.GetString("Gen_BN720011mm", resourceCulture);
            }
        }
        
        public static string Gen_BN720011mma {
            get {
                return ResourceManager.GetString("Gen_BN720011mma", resourceCulture);
            }
        }
        
        public static string Gen_BN720011mmcide {
            get {
                return ResourceManager.GetString("Gen_BN720011mmcide", resourceCulture);
            }
        }
        
        public static string Gen_BN720011mmde {
            get {
                return ResourceManager.GetString("Gen_BN720011mmde", resourceCulture);
            }
        }
        
        public static string Gen_BN720014mm {
            get {
                return ResourceManager.GetString("Gen_BN720014mm", resourceCulture);
            }
        }
        
        public static string Gen_BN720014mma {
            get {
                return ResourceManager.GetString("Gen_BN720014mma", resourceCulture);
            }
        }
        
        public static string Gen_BN720014mmcide {
            get {
                return ResourceManager.GetString("Gen_BN720014mmcide", resourceCulture);
            }
        }
        
        public static string Gen_BN720014mmde {
            get {
                return ResourceManager.GetString("Gen_BN720014mmde", resourceCulture);
            }
        }
        
        public static string Gen_BN72005mmor8mm {
            get {
                return ResourceManager.GetString("Gen_BN72005mmor8mm", resourceCulture);
            }
        }
        
        public static string Gen_BN72005mmor8mma {
            get {
                return ResourceManager.GetString("Gen_BN72005mmor8mma", resourceCulture);
            }
        }
        
        public static string Gen_BN86497InterfaceModule {
            get {
                return ResourceManager.GetString("Gen_BN86497InterfaceModule", resourceCulture);
            }
        }
        
        public static string Gen_BN86517InterfaceModule {
            get {
                return ResourceManager.GetString("Gen_BN86517InterfaceModule", resourceCulture);
            }
        }
        
        public static string Gen_BN92002Wire {
            get {
                return ResourceManager.GetString("Gen_BN92002Wire", resourceCulture);
            }
        }
        
        public static string Gen_BNVelomitor {
            get {
                return ResourceManager.GetString("Gen_BNVelomitor", resourceCulture);
            }
        }
        
        public static string Gen_BNVelomitorCT {
            get {
                return ResourceManager.GetString("Gen_BNVelomitorCT", resourceCulture);
            }
        }
        
        public static string Gen_btu {
            get {
                return ResourceManager.GetString("Gen_btu", resourceCulture);
            }
        }
        
        public static string Gen_btuhr {
            get {
                return ResourceManager.GetString("Gen_btuhr", resourceCulture);
            }
        }
        
        public static string Gen_C {
            get {
                return ResourceManager.GetString("Gen_C", resourceCulture);
            }
        }
        
        public static string Gen_Cage {
            get {
                return ResourceManager.GetString("Gen_Cage", resourceCulture);
            }
        }
        
        public static string Gen_CageAlert {
            get {
                return ResourceManager.GetString("Gen_CageAlert", resourceCulture);
            }
        }
        
        public static string Gen_CageAlertOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_CageAlertOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_CageAlertUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_CageAlertUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_CageCurrentValue {
            get {
                return ResourceManager.GetString("Gen_CageCurrentValue", resourceCulture);
            }
        }
        
        public static string Gen_CageDanger {
            get {
                return ResourceManager.GetString("Gen_CageDanger", resourceCulture);
            }
        }
        
        public static string Gen_CageDangerOverSetpoint {
            get {
                return ResourceManager.GetString("Gen_CageDangerOverSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_CageDangerUnderSetpoint {
            get {
                return ResourceManager.GetString("Gen_CageDangerUnderSetpoint", resourceCulture);
            }
        }
        
        public static string Gen_CageDataValid {
            get {
                return ResourceManager.GetString("Gen_CageDataValid", resourceCulture);
            }
        }
        
        public static string Gen_CageScaledValue {
            get {
                return ResourceManager.GetString("Gen_CageScaledValue", resourceCulture);
            }
        }
        
        public static string Gen_cantdelete {
            get {
                return ResourceManager.GetString("Gen_cantdelete", resourceCulture);
            }
        }
        
        public static string Gen_cantdelete2 {
            get {
                return ResourceManager.GetString("Gen_cantdelete2", resourceCulture);
            }
        }
        
        public static string Gen_cantdelete3 {
            get {
                return ResourceManager.GetString("Gen_cantdelete3", resourceCulture);
            }
        }
        
        public static string Gen_CaseExp {
            get {
                return ResourceManager.GetString("Gen_CaseExp", resourceCulture);
            }
        }
        
        public static string Gen_CaseExpansion {
            get {
                return ResourceManager.GetString("Gen_CaseExpansion", resourceCulture);
            }
        }
        
        public static string Gen_CaseExpansion2ch {
            get {
                return ResourceManager.GetString("Gen_CaseExpansion2ch", resourceCulture);
            }
        }
        
        public static string Gen_CaseExpDualCh {
            get {
                return ResourceManager.GetString("Gen_CaseExpDualCh", resourceCulture);
            }
        }
        
        public static string Gen_cfm {
            get {
                return ResourceManager.GetString("Gen_cfm", resourceCulture);
            }
        }
        
        public static string Gen_ChannelAlert {
            get {
                return ResourceManager.GetString("Gen_ChannelAlert", resourceCulture);
            }
        }
        
        public static string Gen_ChannelBypass {
            get {
                return ResourceManager.GetString("Gen_ChannelBypass", resourceCulture);
            }
        }
        
        public static string Gen_ChannelDanger {
            get {
                return ResourceManager.GetString("Gen_ChannelDanger", resourceCulture);
            }
        }
        
        public static string Gen_ChannelDataValid {
            get {
                return ResourceManager.GetString("Gen_ChannelDataValid", resourceCulture);
            }
        }
        
        public static string Gen_ChannelFault {
            get {
                return ResourceManager.GetString("Gen_ChannelFault", resourceCulture);
            }
        }
        
        public static string Gen_ChannelRelay {
            get {
                return ResourceManager.GetString("Gen_ChannelRelay", resourceCulture);
            }
        }
    }
}
