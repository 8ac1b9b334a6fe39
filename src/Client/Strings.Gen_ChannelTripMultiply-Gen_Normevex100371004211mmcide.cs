/*
 * Exposes localized text entries as read-only static string properties of the partial Strings
 * class. Every getter passes its own key literal and resourceCulture to ResourceManager.GetString,
 * so the text is fetched from the resource data on each read and is never stored in the class. The
 * ResourceManager and resourceCulture members are the only state the getters share, and both must
 * be usable before the first read. The properties do not depend on one another, so they can be
 * read in any order and any number of times.
 */
namespace Normevex.Client
{
  public partial class Strings {
    
    /// <summary>
    /// The key is the property name typed again as a string literal, and the compiler does not tie
    /// the two together. Renaming the property with a refactoring tool leaves the lookup unchanged.
    /// Editing only the literal makes the property read a different entry, and a typo there
    /// compiles and then yields null at run time.
    /// </summary>
    public static string Gen_ChannelTripMultiply {
      get {
        // GetString looks in the resources for resourceCulture first and then walks the parent
        // cultures down to the neutral resources. For example, with resourceCulture set to fr-CA
        // the search tries fr-CA, then fr, then the neutral set, and returns the first value
        // stored under this key. Only when every set in that chain lacks the key does the getter
        // return null; a missing key raises no exception.
        return ResourceManager.GetString("Gen_ChannelTripMultiply", resourceCulture);
      }
    }
    
    /// <summary>
    /// Only a get accessor is declared, so assigning to this property is a compile error. The
    /// returned text changes only when the resource data or resourceCulture changes.
    /// </summary>
    public static string Gen_Closed {
      get {
        // When resourceCulture is null, GetString uses CultureInfo.CurrentUICulture of the calling
        // thread. Two threads with different UI cultures can then read different text from this
        // same property at the same moment, and neither read affects the other.
        return ResourceManager.GetString("Gen_Closed", resourceCulture);
      }
    }
    
    /// <summary>
    /// Nothing is cached in the property itself, because every read makes a fresh GetString call.
    /// For example, read once with resourceCulture set to de, then set it to es and read again: the
    /// second read returns the es entry or its fallback, with no refresh or reset step in between.
    /// </summary>
    public static string Gen_cm3 {
      get {
        // Key comparison is case-sensitive unless the ResourceManager has IgnoreCase set. An entry
        // stored as "Gen_CM3" would therefore not satisfy this lookup, and the getter would return
        // null even though the spelling differs only in case.
        return ResourceManager.GetString("Gen_cm3", resourceCulture);
      }
    }
    
    public static string Gen_CMSSDCardLicense {
      get {
        // If the object stored under this key is not a string, GetString throws
        // InvalidOperationException instead of converting it. The string return type of every
        // property here depends on each key holding text.
        return ResourceManager.GetString("Gen_CMSSDCardLicense", resourceCulture);
      }
    }
    
    public static string Gen_Composite {
      get {
        // If no neutral resources can be located at all, GetString throws
        // MissingManifestResourceException, and the getter passes that exception straight to the
        // reader. This differs from the null returned when the resources load but lack this key,
        // so callers may see either outcome.
        return ResourceManager.GetString("Gen_Composite", resourceCulture);
      }
    }
    
    /// <summary>
    /// These are static properties, not constants, so none of them can appear in an attribute
    /// argument, a switch case label or a const initializer. Code that needs the text has to read
    /// it at run time, where the current resourceCulture applies.
    /// </summary>
    public static string Gen_cpm {
      get {
        return ResourceManager.GetString("Gen_cpm", resourceCulture);
      }
    }
    
    /// <summary>
    /// Gen_cpm and Gen_cpmmin are separate keys even though one name starts with the other. Lookup
    /// compares the whole key, so editing or removing one entry leaves the other untouched.
    /// </summary>
    public static string Gen_cpmmin {
      get {
        return ResourceManager.GetString("Gen_cpmmin", resourceCulture);
      }
    }
    
    public static string Gen_CrankIsentropicExponentProperty {
      get {
        // A null result from a missing key behaves differently depending on how the caller uses
        // it. Joining it with + yields only the other operand, so the text silently disappears,
        // while passing it to string.Format as the format string throws ArgumentNullException.
        return ResourceManager.GetString("Gen_CrankIsentropicExponentProperty", resourceCulture);
      }
    }
    
    public static string Gen_CurrentRackTime {
      get {
        return ResourceManager.GetString("Gen_CurrentRackTime", resourceCulture);
      }
    }
    
    /// <summary>
    /// Strings is declared partial, so all of its parts compile into one class. Declaring a second
    /// property with this name in any other part is a compile error, although two different
    /// properties could still pass the same key literal and read the same entry.
    /// </summary>
    public static string Gen_Custom3WireAccelerationSensor {
      get {
        return ResourceManager.GetString("Gen_Custom3WireAccelerationSensor", resourceCulture);
      }
    }
    
    public static string Gen_CustomAeroIEPEVelocitySensor {
      get {
        return ResourceManager.GetString("Gen_CustomAeroIEPEVelocitySensor", resourceCulture);
      }
    }
    
    public static string Gen_CustomAeroInterfaceModule {
      get {
        return ResourceManager.GetString("Gen_CustomAeroInterfaceModule", resourceCulture);
      }
    }
    
    /// <summary>
    /// The trailing "a" is part of both the property name and the key, so this getter reads its own
    /// entry. No code here strips the suffix or relates this name to another one.
    /// </summary>
    public static string Gen_CustomAxialProbeDrivera {
      get {
        return ResourceManager.GetString("Gen_CustomAxialProbeDrivera", resourceCulture);
      }
    }
    
    public static string Gen_CustomCIDEProbeDriver {
      get {
        return ResourceManager.GetString("Gen_CustomCIDEProbeDriver", resourceCulture);
      }
    }
    
    public static string Gen_CustomDCLVDT {
      get {
        return ResourceManager.GetString("Gen_CustomDCLVDT", resourceCulture);
      }
    }
    
    public static string Gen_CustomDEProbeDriver {
      get {
        return ResourceManager.GetString("Gen_CustomDEProbeDriver", resourceCulture);
      }
    }
    
    public static string Gen_CustomDynamicPressureSensor {
      get {
        return ResourceManager.GetString("Gen_CustomDynamicPressureSensor", resourceCulture);
      }
    }
    
    public static string Gen_CustomHighTemp3WireAccelerometer {
      get {
        return ResourceManager.GetString("Gen_CustomHighTemp3WireAccelerometer", resourceCulture);
      }
    }
    
    public static string Gen_CustomHydroDisplacementSensor {
      get {
        return ResourceManager.GetString("Gen_CustomHydroDisplacementSensor", resourceCulture);
      }
    }
    
    public static string Gen_CustomHydroVelocitySensor {
      get {
        return ResourceManager.GetString("Gen_CustomHydroVelocitySensor", resourceCulture);
      }
    }
    
    public static string Gen_CustomIEPEAccelerationSensor {
      get {
        return ResourceManager.GetString("Gen_CustomIEPEAccelerationSensor", resourceCulture);
      }
    }
    
    public static string Gen_CustomIEPEVelocitySensor {
      get {
        return ResourceManager.GetString("Gen_CustomIEPEVelocitySensor", resourceCulture);
      }
    }
    
    public static string Gen_CustomLVDTTransmitter {
      get {
        return ResourceManager.GetString("Gen_CustomLVDTTransmitter", resourceCulture);
      }
    }
    
    public static string Gen_CustomMovingCoilVelocitySensor {
      get {
        return ResourceManager.GetString("Gen_CustomMovingCoilVelocitySensor", resourceCulture);
      }
    }
    
    public static string Gen_CustomProbeDriver {
      get {
        return ResourceManager.GetString("Gen_CustomProbeDriver", resourceCulture);
      }
    }
    
    public static string Gen_cycles {
      get {
        return ResourceManager.GetString("Gen_cycles", resourceCulture);
      }
    }
    
    /// <summary>
    /// The key is exactly "Gen_d". Because lookup compares whole keys, this entry is independent of
    /// "Gen_Day" just below, even though that key begins with the same characters.
    /// </summary>
    public static string Gen_d {
      get {
        return ResourceManager.GetString("Gen_d", resourceCulture);
      }
    }
    
    public static string Gen_Day {
      get {
        return ResourceManager.GetString("Gen_Day", resourceCulture);
      }
    }
    
    /// <summary>
    /// This getter is not consulted when other lookups fail: a missing key elsewhere makes that
    /// getter return null and never reads this entry. It returns only the text stored under its own
    /// key.
    /// </summary>
    public static string Gen_Default {
      get {
        return ResourceManager.GetString("Gen_Default", resourceCulture);
      }
    }
    
    public static string Gen_DefaultUMM {
      get {
        return ResourceManager.GetString("Gen_DefaultUMM", resourceCulture);
      }
    }
    
    public static string Gen_degrees {
      get {
        return ResourceManager.GetString("Gen_degrees", resourceCulture);
      }
    }
    
    /// <summary>
    /// Every name in this run, through Gen_DiffTemperature, is a complete key written out in its
    /// literal. No code here joins a base name with a suffix such as OverSetpoint. Adding a variant
    /// therefore means adding both a getter and a matching resource entry, or the new getter
    /// returns null.
    /// </summary>
    public static string Gen_DiffCaseExp {
      get {
        return ResourceManager.GetString("Gen_DiffCaseExp", resourceCulture);
      }
    }
    
    public static string Gen_Difference {
      get {
        return ResourceManager.GetString("Gen_Difference", resourceCulture);
      }
    }
    
    public static string Gen_DifferentialTempAlert {
      get {
        return ResourceManager.GetString("Gen_DifferentialTempAlert", resourceCulture);
      }
    }
    
    public static string Gen_DifferentialTempAlertOverSetpoint {
      get {
        return ResourceManager.GetString("Gen_DifferentialTempAlertOverSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_DifferentialTempAlertUnderSetpoint {
      get {
        return ResourceManager.GetString("Gen_DifferentialTempAlertUnderSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_DifferentialTempCurrentValue {
      get {
        return ResourceManager.GetString("Gen_DifferentialTempCurrentValue", resourceCulture);
      }
    }
    
    public static string Gen_DifferentialTempDanger {
      get {
        return ResourceManager.GetString("Gen_DifferentialTempDanger", resourceCulture);
      }
    }
    
    public static string Gen_DifferentialTempDangerOverSetpoint {
      get {
        return ResourceManager.GetString("Gen_DifferentialTempDangerOverSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_DifferentialTempDangerUnderSetpoint {
      get {
        return ResourceManager.GetString("Gen_DifferentialTempDangerUnderSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_DifferentialTempDataValid {
      get {
        return ResourceManager.GetString("Gen_DifferentialTempDataValid", resourceCulture);
      }
    }
    
    public static string Gen_DifferentialTempScaledValue {
      get {
        return ResourceManager.GetString("Gen_DifferentialTempScaledValue", resourceCulture);
      }
    }
    
    public static string Gen_DiffExpCompInput {
      get {
        return ResourceManager.GetString("Gen_DiffExpCompInput", resourceCulture);
      }
    }
    
    /// <summary>
    /// The B-suffixed key falls back on its own. For example, if the fr resources hold
    /// "Gen_DiffExpCompInput" but not this key, then under resourceCulture fr the getter above
    /// returns the fr text while this one returns the neutral text. The two can then appear in
    /// different languages side by side.
    /// </summary>
    public static string Gen_DiffExpCompInputB {
      get {
        return ResourceManager.GetString("Gen_DiffExpCompInputB", resourceCulture);
      }
    }
    
    public static string Gen_DiffExpDualRamp {
      get {
        return ResourceManager.GetString("Gen_DiffExpDualRamp", resourceCulture);
      }
    }
    
    public static string Gen_DiffExpDualRampB {
      get {
        return ResourceManager.GetString("Gen_DiffExpDualRampB", resourceCulture);
      }
    }
    
    public static string Gen_DiffExpFlat {
      get {
        return ResourceManager.GetString("Gen_DiffExpFlat", resourceCulture);
      }
    }
    
    public static string Gen_DiffExpsingleprobe {
      get {
        return ResourceManager.GetString("Gen_DiffExpsingleprobe", resourceCulture);
      }
    }
    
    public static string Gen_DiffExpSingleRamp {
      get {
        return ResourceManager.GetString("Gen_DiffExpSingleRamp", resourceCulture);
      }
    }
    
    public static string Gen_DiffTemperature {
      get {
        return ResourceManager.GetString("Gen_DiffTemperature", resourceCulture);
      }
    }
    
    /// <summary>
    /// A value that a caller reads once and keeps does not follow later culture changes. Only
    /// reading the property again repeats the lookup with the current resourceCulture.
    /// </summary>
    public static string Gen_DigitalState {
      get {
        return ResourceManager.GetString("Gen_DigitalState", resourceCulture);
      }
    }
    
    public static string Gen_Direct {
      get {
        return ResourceManager.GetString("Gen_Direct", resourceCulture);
      }
    }
    
    public static string Gen_DirectA {
      get {
        return ResourceManager.GetString("Gen_DirectA", resourceCulture);
      }
    }
    
    public static string Gen_DirectAlertOverSetpoint {
      get {
        return ResourceManager.GetString("Gen_DirectAlertOverSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_DirectAlertUnderSetpoint {
      get {
        return ResourceManager.GetString("Gen_DirectAlertUnderSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_DirectB {
      get {
        return ResourceManager.GetString("Gen_DirectB", resourceCulture);
      }
    }
    
    public static string Gen_DirectCurrentValue {
      get {
        return ResourceManager.GetString("Gen_DirectCurrentValue", resourceCulture);
      }
    }
    
    public static string Gen_DirectDangerOverSetpoint {
      get {
        return ResourceManager.GetString("Gen_DirectDangerOverSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_DirectDangerUnderSetpoint {
      get {
        return ResourceManager.GetString("Gen_DirectDangerUnderSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_DirectScaledValue {
      get {
        return ResourceManager.GetString("Gen_DirectScaledValue", resourceCulture);
      }
    }
    
    /// <summary>
    /// The getters apply no formatting, trimming or substitution. The string comes back exactly as
    /// GetString returns it, including any placeholders or whitespace stored in the entry.
    /// </summary>
    public static string Gen_DiscreteInput {
      get {
        return ResourceManager.GetString("Gen_DiscreteInput", resourceCulture);
      }
    }
    
    public static string Gen_Displacement {
      get {
        return ResourceManager.GetString("Gen_Displacement", resourceCulture);
      }
    }
    
    public static string Gen_DryContactRelay {
      get {
        return ResourceManager.GetString("Gen_DryContactRelay", resourceCulture);
      }
    }
    
    public static string Gen_DynamicPressure {
      get {
        return ResourceManager.GetString("Gen_DynamicPressure", resourceCulture);
      }
    }
    
    public static string Gen_DynamicPressureAsyncWaveform {
      get {
        return ResourceManager.GetString("Gen_DynamicPressureAsyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_DynamicPressureSyncWaveform {
      get {
        return ResourceManager.GetString("Gen_DynamicPressureSyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_Dytran2006V2 {
      get {
        return ResourceManager.GetString("Gen_Dytran2006V2", resourceCulture);
      }
    }
    
    public static string Gen_Eccentricity {
      get {
        return ResourceManager.GetString("Gen_Eccentricity", resourceCulture);
      }
    }
    
    public static string Gen_EccentricityAsyncWaveform {
      get {
        return ResourceManager.GetString("Gen_EccentricityAsyncWaveform", resourceCulture);
      }
    }
    
    /// <summary>
    /// The nine Gen_EccentricityPosition keys from here through Gen_EccentricityPositionScaledValue
    /// each cost one GetString call per read. Nothing here fetches the group in one step, so code
    /// that shows all nine performs nine lookups.
    /// </summary>
    public static string Gen_EccentricityPositionAlert {
      get {
        return ResourceManager.GetString("Gen_EccentricityPositionAlert", resourceCulture);
      }
    }
    
    public static string Gen_EccentricityPositionAlertOverSetpoint {
      get {
        return ResourceManager.GetString("Gen_EccentricityPositionAlertOverSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_EccentricityPositionAlertUnderSetpoint {
      get {
        return ResourceManager.GetString("Gen_EccentricityPositionAlertUnderSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_EccentricityPositionCurrentValue {
      get {
        return ResourceManager.GetString("Gen_EccentricityPositionCurrentValue", resourceCulture);
      }
    }
    
    public static string Gen_EccentricityPositionDanger {
      get {
        return ResourceManager.GetString("Gen_EccentricityPositionDanger", resourceCulture);
      }
    }
    
    public static string Gen_EccentricityPositionDangerOverSetpoint {
      get {
        return ResourceManager.GetString("Gen_EccentricityPositionDangerOverSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_EccentricityPositionDangerUnderSetpoint {
      get {
        return ResourceManager.GetString("Gen_EccentricityPositionDangerUnderSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_EccentricityPositionDataValid {
      get {
        return ResourceManager.GetString("Gen_EccentricityPositionDataValid", resourceCulture);
      }
    }
    
    public static string Gen_EccentricityPositionScaledValue {
      get {
        return ResourceManager.GetString("Gen_EccentricityPositionScaledValue", resourceCulture);
      }
    }
    
    public static string Gen_EccentricitySyncWaveform {
      get {
        return ResourceManager.GetString("Gen_EccentricitySyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_EccPosition {
      get {
        return ResourceManager.GetString("Gen_EccPosition", resourceCulture);
      }
    }
    
    public static string Gen_eDAQ {
      get {
        return ResourceManager.GetString("Gen_eDAQ", resourceCulture);
      }
    }
    
    /// <summary>
    /// The key name fixes no value. The result is whatever text the entry stores somewhere in
    /// resourceCulture's fallback chain, or null when no set in that chain has the key.
    /// </summary>
    public static string Gen_Empty {
      get {
        return ResourceManager.GetString("Gen_Empty", resourceCulture);
      }
    }
    
    public static string Gen_EnvelopedAcceleration {
      get {
        return ResourceManager.GetString("Gen_EnvelopedAcceleration", resourceCulture);
      }
    }
    
    public static string Gen_EnvelopedAccelerationAsyncWaveform {
      get {
        return ResourceManager.GetString("Gen_EnvelopedAccelerationAsyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_EnvelopedAccelerationSyncWaveform {
      get {
        return ResourceManager.GetString("Gen_EnvelopedAccelerationSyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_events {
      get {
        return ResourceManager.GetString("Gen_events", resourceCulture);
      }
    }
    
    public static string Gen_F {
      get {
        return ResourceManager.GetString("Gen_F", resourceCulture);
      }
    }
    
    public static string Gen_Force {
      get {
        return ResourceManager.GetString("Gen_Force", resourceCulture);
      }
    }
    
    public static string Gen_ForwardSpeed {
      get {
        return ResourceManager.GetString("Gen_ForwardSpeed", resourceCulture);
      }
    }
    
    public static string Gen_ft3 {
      get {
        return ResourceManager.GetString("Gen_ft3", resourceCulture);
      }
    }
    
    public static string Gen_ftlb {
      get {
        return ResourceManager.GetString("Gen_ftlb", resourceCulture);
      }
    }
    
    public static string Gen_fts {
      get {
        return ResourceManager.GetString("Gen_fts", resourceCulture);
      }
    }
    
    /// <summary>
    /// Reading one property never triggers a lookup for any other. The whole cost of a read is a
    /// single GetString call for the key named here.
    /// </summary>
    public static string Gen_FunctionalSafety {
      get {
        return ResourceManager.GetString("Gen_FunctionalSafety", resourceCulture);
      }
    }
    
    public static string Gen_g {
      get {
        return ResourceManager.GetString("Gen_g", resourceCulture);
      }
    }
    
    public static string Gen_gal {
      get {
        return ResourceManager.GetString("Gen_gal", resourceCulture);
      }
    }
    
    public static string Gen_galhr {
      get {
        return ResourceManager.GetString("Gen_galhr", resourceCulture);
      }
    }
    
    public static string Gen_galmin {
      get {
        return ResourceManager.GetString("Gen_galmin", resourceCulture);
      }
    }
    
    /// <summary>
    /// The twelve keys from Gen_Gap through Gen_GapScaledValue share a prefix only in spelling. The
    /// A and B variants and the setpoint entries are independent, and each is fetched and localized
    /// on its own.
    /// </summary>
    public static string Gen_Gap {
      get {
        return ResourceManager.GetString("Gen_Gap", resourceCulture);
      }
    }
    
    public static string Gen_GapA {
      get {
        return ResourceManager.GetString("Gen_GapA", resourceCulture);
      }
    }
    
    public static string Gen_GapAlert {
      get {
        return ResourceManager.GetString("Gen_GapAlert", resourceCulture);
      }
    }
    
    public static string Gen_GapAlertOverSetpoint {
      get {
        return ResourceManager.GetString("Gen_GapAlertOverSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_GapAlertUnderSetpoint {
      get {
        return ResourceManager.GetString("Gen_GapAlertUnderSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_GapB {
      get {
        return ResourceManager.GetString("Gen_GapB", resourceCulture);
      }
    }
    
    public static string Gen_GapCurrentValue {
      get {
        return ResourceManager.GetString("Gen_GapCurrentValue", resourceCulture);
      }
    }
    
    public static string Gen_GapDanger {
      get {
        return ResourceManager.GetString("Gen_GapDanger", resourceCulture);
      }
    }
    
    public static string Gen_GapDangerOverSetpoint {
      get {
        return ResourceManager.GetString("Gen_GapDangerOverSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_GapDangerUnderSetpoint {
      get {
        return ResourceManager.GetString("Gen_GapDangerUnderSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_GapDataValid {
      get {
        return ResourceManager.GetString("Gen_GapDataValid", resourceCulture);
      }
    }
    
    public static string Gen_GapScaledValue {
      get {
        return ResourceManager.GetString("Gen_GapScaledValue", resourceCulture);
      }
    }
    
    public static string Gen_GaugePressure {
      get {
        return ResourceManager.GetString("Gen_GaugePressure", resourceCulture);
      }
    }
    
    /// <summary>
    /// Gen_GB and Gen_Gigabytes below are distinct entries that can be localized independently.
    /// Changing the text of one never alters the other, and neither getter falls back to its
    /// partner.
    /// </summary>
    public static string Gen_GB {
      get {
        return ResourceManager.GetString("Gen_GB", resourceCulture);
      }
    }
    
    public static string Gen_Gigabytes {
      get {
        return ResourceManager.GetString("Gen_Gigabytes", resourceCulture);
      }
    }
    
    public static string Gen_gse {
      get {
        return ResourceManager.GetString("Gen_gse", resourceCulture);
      }
    }
    
    public static string Gen_GSI122InterfaceModule {
      get {
        return ResourceManager.GetString("Gen_GSI122InterfaceModule", resourceCulture);
      }
    }
    
    public static string Gen_HasAverageInput {
      get {
        return ResourceManager.GetString("Gen_HasAverageInput", resourceCulture);
      }
    }
    
    public static string Gen_HasDiffCEInput {
      get {
        return ResourceManager.GetString("Gen_HasDiffCEInput", resourceCulture);
      }
    }
    
    public static string Gen_HasDifferenceInput {
      get {
        return ResourceManager.GetString("Gen_HasDifferenceInput", resourceCulture);
      }
    }
    
    public static string Gen_HeadIsentropicExponentProperty {
      get {
        return ResourceManager.GetString("Gen_HeadIsentropicExponentProperty", resourceCulture);
      }
    }
    
    public static string Gen_hp {
      get {
        return ResourceManager.GetString("Gen_hp", resourceCulture);
      }
    }
    
    public static string Gen_HydroandLowSpeed {
      get {
        return ResourceManager.GetString("Gen_HydroandLowSpeed", resourceCulture);
      }
    }
    
    public static string Gen_HydroDisplacement {
      get {
        return ResourceManager.GetString("Gen_HydroDisplacement", resourceCulture);
      }
    }
    
    public static string Gen_HydroDisplacementAsyncWaveform {
      get {
        return ResourceManager.GetString("Gen_HydroDisplacementAsyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_HydroDisplacementSyncWaveform {
      get {
        return ResourceManager.GetString("Gen_HydroDisplacementSyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_HydroRadialVibration {
      get {
        return ResourceManager.GetString("Gen_HydroRadialVibration", resourceCulture);
      }
    }
    
    public static string Gen_HydroVelocity {
      get {
        return ResourceManager.GetString("Gen_HydroVelocity", resourceCulture);
      }
    }
    
    public static string Gen_HydroVelocityAsyncWaveform {
      get {
        return ResourceManager.GetString("Gen_HydroVelocityAsyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_HydroVelocitySyncWaveform {
      get {
        return ResourceManager.GetString("Gen_HydroVelocitySyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_Hz {
      get {
        return ResourceManager.GetString("Gen_Hz", resourceCulture);
      }
    }
    
    public static string Gen_IEPEHighTempAccel {
      get {
        return ResourceManager.GetString("Gen_IEPEHighTempAccel", resourceCulture);
      }
    }
    
    public static string Gen_ImpactCount {
      get {
        return ResourceManager.GetString("Gen_ImpactCount", resourceCulture);
      }
    }
    
    public static string Gen_impacts {
      get {
        return ResourceManager.GetString("Gen_impacts", resourceCulture);
      }
    }
    
    public static string Gen_in {
      get {
        return ResourceManager.GetString("Gen_in", resourceCulture);
      }
    }
    
    public static string Gen_inH20 {
      get {
        return ResourceManager.GetString("Gen_inH20", resourceCulture);
      }
    }
    
    public static string Gen_inHg {
      get {
        return ResourceManager.GetString("Gen_inHg", resourceCulture);
      }
    }
    
    public static string Gen_ins {
      get {
        return ResourceManager.GetString("Gen_ins", resourceCulture);
      }
    }
    
    /// <summary>
    /// The "_2" is part of the stored key itself, not a suffix added at run time. "Gen_ins", read
    /// by the getter above, is a different entry with text of its own.
    /// </summary>
    public static string Gen_ins_2 {
      get {
        return ResourceManager.GetString("Gen_ins_2", resourceCulture);
      }
    }
    
    public static string Gen_insintgr {
      get {
        return ResourceManager.GetString("Gen_insintgr", resourceCulture);
      }
    }
    
    /// <summary>
    /// This getter and the nine Gen_IRBP keys after it follow one spelling pattern, but each is
    /// looked up by its full literal. Renaming the resource entry for one of them affects only that
    /// getter.
    /// </summary>
    public static string Gen_IRBP {
      get {
        return ResourceManager.GetString("Gen_IRBP", resourceCulture);
      }
    }
    
    public static string Gen_IRBPAlert {
      get {
        return ResourceManager.GetString("Gen_IRBPAlert", resourceCulture);
      }
    }
    
    public static string Gen_IRBPAlertOverSetpoint {
      get {
        return ResourceManager.GetString("Gen_IRBPAlertOverSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_IRBPAlertUnderSetpoint {
      get {
        return ResourceManager.GetString("Gen_IRBPAlertUnderSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_IRBPCurrentValue {
      get {
        return ResourceManager.GetString("Gen_IRBPCurrentValue", resourceCulture);
      }
    }
    
    public static string Gen_IRBPDanger {
      get {
        return ResourceManager.GetString("Gen_IRBPDanger", resourceCulture);
      }
    }
    
    public static string Gen_IRBPDangerOverSetpoint {
      get {
        return ResourceManager.GetString("Gen_IRBPDangerOverSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_IRBPDangerUnderSetpoint {
      get {
        return ResourceManager.GetString("Gen_IRBPDangerUnderSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_IRBPDataValid {
      get {
        return ResourceManager.GetString("Gen_IRBPDataValid", resourceCulture);
      }
    }
    
    public static string Gen_IRBPScaledValue {
      get {
        return ResourceManager.GetString("Gen_IRBPScaledValue", resourceCulture);
      }
    }
    
    public static string Gen_IT681XImpactTransmitterDynamic {
      get {
        return ResourceManager.GetString("Gen_IT681XImpactTransmitterDynamic", resourceCulture);
      }
    }
    
    public static string Gen_J {
      get {
        return ResourceManager.GetString("Gen_J", resourceCulture);
      }
    }
    
    /// <summary>
    /// Case matters in the comparison. "Gen_K" here and the keys that start with "Gen_k", such as
    /// "Gen_kg" and "Gen_kPa" below, are separate entries, and a lookup for "Gen_k" would not reach
    /// this one unless IgnoreCase is set.
    /// </summary>
    public static string Gen_K {
      get {
        return ResourceManager.GetString("Gen_K", resourceCulture);
      }
    }
    
    public static string Gen_Kbps {
      get {
        return ResourceManager.GetString("Gen_Kbps", resourceCulture);
      }
    }
    
    public static string Gen_kBs {
      get {
        return ResourceManager.GetString("Gen_kBs", resourceCulture);
      }
    }
    
    public static string Gen_KBytess {
      get {
        return ResourceManager.GetString("Gen_KBytess", resourceCulture);
      }
    }
    
    public static string Gen_kg {
      get {
        return ResourceManager.GetString("Gen_kg", resourceCulture);
      }
    }
    
    public static string Gen_kgcm2a {
      get {
        return ResourceManager.GetString("Gen_kgcm2a", resourceCulture);
      }
    }
    
    public static string Gen_kgcm2g {
      get {
        return ResourceManager.GetString("Gen_kgcm2g", resourceCulture);
      }
    }
    
    public static string Gen_kghr {
      get {
        return ResourceManager.GetString("Gen_kghr", resourceCulture);
      }
    }
    
    public static string Gen_kgs {
      get {
        return ResourceManager.GetString("Gen_kgs", resourceCulture);
      }
    }
    
    /// <summary>
    /// Gen_KilobitsPerSecond and Gen_Kbps, like Gen_KilobytesPerSecond and Gen_kBs, are pairs of
    /// separate keys. Nothing here maps a short key to a long one, so callers pick a form by
    /// choosing the property.
    /// </summary>
    public static string Gen_KilobitsPerSecond {
      get {
        return ResourceManager.GetString("Gen_KilobitsPerSecond", resourceCulture);
      }
    }
    
    public static string Gen_KilobytesPerSecond {
      get {
        return ResourceManager.GetString("Gen_KilobytesPerSecond", resourceCulture);
      }
    }
    
    public static string Gen_kJ {
      get {
        return ResourceManager.GetString("Gen_kJ", resourceCulture);
      }
    }
    
    public static string Gen_km {
      get {
        return ResourceManager.GetString("Gen_km", resourceCulture);
      }
    }
    
    public static string Gen_kmhr {
      get {
        return ResourceManager.GetString("Gen_kmhr", resourceCulture);
      }
    }
    
    public static string Gen_kPa {
      get {
        return ResourceManager.GetString("Gen_kPa", resourceCulture);
      }
    }
    
    public static string Gen_kV {
      get {
        return ResourceManager.GetString("Gen_kV", resourceCulture);
      }
    }
    
    public static string Gen_kW {
      get {
        return ResourceManager.GetString("Gen_kW", resourceCulture);
      }
    }
    
    public static string Gen_l {
      get {
        return ResourceManager.GetString("Gen_l", resourceCulture);
      }
    }
    
    public static string Gen_lbf {
      get {
        return ResourceManager.GetString("Gen_lbf", resourceCulture);
      }
    }
    
    public static string Gen_lbhr {
      get {
        return ResourceManager.GetString("Gen_lbhr", resourceCulture);
      }
    }
    
    public static string Gen_lbmin {
      get {
        return ResourceManager.GetString("Gen_lbmin", resourceCulture);
      }
    }
    
    public static string Gen_lbs {
      get {
        return ResourceManager.GetString("Gen_lbs", resourceCulture);
      }
    }
    
    public static string Gen_Length {
      get {
        return ResourceManager.GetString("Gen_Length", resourceCulture);
      }
    }
    
    public static string Gen_lmin {
      get {
        return ResourceManager.GetString("Gen_lmin", resourceCulture);
      }
    }
    
    /// <summary>
    /// The LowF keys from here through Gen_LowFVelocitySyncWaveform are eight independent entries.
    /// The Intg variants are keys of their own, not built from the plain acceleration and velocity
    /// entries.
    /// </summary>
    public static string Gen_LowFAcceleration {
      get {
        return ResourceManager.GetString("Gen_LowFAcceleration", resourceCulture);
      }
    }
    
    public static string Gen_LowFAccelerationAsyncWaveform {
      get {
        return ResourceManager.GetString("Gen_LowFAccelerationAsyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_LowFAccelerationSyncWaveform {
      get {
        return ResourceManager.GetString("Gen_LowFAccelerationSyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_LowFIntgAcceleration {
      get {
        return ResourceManager.GetString("Gen_LowFIntgAcceleration", resourceCulture);
      }
    }
    
    public static string Gen_LowFIntgVelocity {
      get {
        return ResourceManager.GetString("Gen_LowFIntgVelocity", resourceCulture);
      }
    }
    
    public static string Gen_LowFVelocity {
      get {
        return ResourceManager.GetString("Gen_LowFVelocity", resourceCulture);
      }
    }
    
    public static string Gen_LowFVelocityAsyncWaveform {
      get {
        return ResourceManager.GetString("Gen_LowFVelocityAsyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_LowFVelocitySyncWaveform {
      get {
        return ResourceManager.GetString("Gen_LowFVelocitySyncWaveform", resourceCulture);
      }
    }
    
    public static string Gen_m {
      get {
        return ResourceManager.GetString("Gen_m", resourceCulture);
      }
    }
    
    public static string Gen_m3 {
      get {
        return ResourceManager.GetString("Gen_m3", resourceCulture);
      }
    }
    
    public static string Gen_mA {
      get {
        return ResourceManager.GetString("Gen_mA", resourceCulture);
      }
    }
    
    public static string Gen_MagneticSpeedPickup {
      get {
        return ResourceManager.GetString("Gen_MagneticSpeedPickup", resourceCulture);
      }
    }
    
    /// <summary>
    /// Gen_Max and Gen_Maximum are separate keys. A lookup for either one never returns the other's
    /// text.
    /// </summary>
    public static string Gen_Max {
      get {
        return ResourceManager.GetString("Gen_Max", resourceCulture);
      }
    }
    
    public static string Gen_MaxAlert {
      get {
        return ResourceManager.GetString("Gen_MaxAlert", resourceCulture);
      }
    }
    
    public static string Gen_MaxAlertOverSetpoint {
      get {
        return ResourceManager.GetString("Gen_MaxAlertOverSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_MaxAlertUnderSetpoint {
      get {
        return ResourceManager.GetString("Gen_MaxAlertUnderSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_MaxCurrentValue {
      get {
        return ResourceManager.GetString("Gen_MaxCurrentValue", resourceCulture);
      }
    }
    
    public static string Gen_MaxDanger {
      get {
        return ResourceManager.GetString("Gen_MaxDanger", resourceCulture);
      }
    }
    
    public static string Gen_MaxDangerOverSetpoint {
      get {
        return ResourceManager.GetString("Gen_MaxDangerOverSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_MaxDangerUnderSetpoint {
      get {
        return ResourceManager.GetString("Gen_MaxDangerUnderSetpoint", resourceCulture);
      }
    }
    
    public static string Gen_MaxDataValid {
      get {
        return ResourceManager.GetString("Gen_MaxDataValid", resourceCulture);
      }
    }
    
    public static string Gen_Maximum {
      get {
        return ResourceManager.GetString("Gen_Maximum", resourceCulture);
      }
    }
    
    public static string Gen_MaxScaledValue {
      get {
        return ResourceManager.GetString("Gen_MaxScaledValue", resourceCulture);
      }
    }
    
    /// <summary>
    /// Gen_MB, Gen_mBar, Gen_Mbps and Gen_MBytess differ in capitalization as well as in letters.
    /// With case-sensitive matching, each getter must keep its literal's exact capitalization to
    /// find its entry.
    /// </summary>
    public static string Gen_MB {
      get {
        return ResourceManager.GetString("Gen_MB", resourceCulture);
      }
    }
    
    public static string Gen_mBar {
      get {
        return ResourceManager.GetString("Gen_mBar", resourceCulture);
      }
    }
    
    public static string Gen_Mbps {
      get {
        return ResourceManager.GetString("Gen_Mbps", resourceCulture);
      }
    }
    
    public static string Gen_MBytess {
      get {
        return ResourceManager.GetString("Gen_MBytess", resourceCulture);
      }
    }
    
    public static string Gen_MegabitsPerSecond {
      get {
        return ResourceManager.GetString("Gen_MegabitsPerSecond", resourceCulture);
      }
    }
    
    public static string Gen_Megabytes {
      get {
        return ResourceManager.GetString("Gen_Megabytes", resourceCulture);
      }
    }
    
    public static string Gen_MegabytesPerSecond {
      get {
        return ResourceManager.GetString("Gen_MegabytesPerSecond", resourceCulture);
      }
    }
    
    /// <summary>
    /// A search for the dotted key text finds only the literal on the return line below, never the
    /// callers, because callers must write the underscore form of the name. Keep both spellings in
    /// mind when tracing where this entry is used.
    /// </summary>
    public static string Gen_Normevex100090_190Probe {
      get {
        // Changing this literal to the underscore spelling would make the lookup search for a
        // different key. That returns null unless the resource data also holds that spelling.
        return ResourceManager.GetString("Gen_Normevex100090.190Probe", resourceCulture);
      }
    }
    
    /// <summary>
    /// Same naming rule as Gen_Normevex100090_190Probe: the identifier uses an underscore where the
    /// key has a dot. The trailing "a" makes this a separate entry.
    /// </summary>
    public static string Gen_Normevex100090_190Probea {
      get {
        return ResourceManager.GetString("Gen_Normevex100090.190Probea", resourceCulture);
      }
    }
    
    public static string Gen_Normevex10014_300Probe {
      get {
        // The literal and the property name differ here too, so renaming the resource entry means
        // changing the resource data and this literal together, while the property name and its
        // callers can stay as they are.
        return ResourceManager.GetString("Gen_Normevex10014.300Probe", resourceCulture);
      }
    }
    
    /// <summary>
    /// The key keeps its dot here as well. Only the trailing "a" separates this entry from
    /// Gen_Normevex10014.300Probe.
    /// </summary>
    public static string Gen_Normevex10014_300Probea {
      get {
        return ResourceManager.GetString("Gen_Normevex10014.300Probea", resourceCulture);
      }
    }
    
    /// <summary>
    /// Here the key and the property name match character for character, unlike the two dotted keys
    /// above, so a search for either spelling finds both the property and its callers.
    /// </summary>
    public static string Gen_Normevex100371004211mm {
      get {
        return ResourceManager.GetString("Gen_Normevex100371004211mm", resourceCulture);
      }
    }
    
    /// <summary>
    /// The "a" entry is read through its own key. No dot appears, so the name and the literal again
    /// match exactly.
    /// </summary>
    public static string Gen_Normevex100371004211mma {
      get {
        return ResourceManager.GetString("Gen_Normevex100371004211mma", resourceCulture);
      }
    }
    
    /// <summary>
    /// The final getter follows the same pattern as the rest: one GetString call per read, using
    /// its own literal and resourceCulture, and a null result when no culture in the fallback chain
    /// holds this key.
    /// </summary>
    public static string Gen_Normevex100371004211mmcide {
      get {
        return ResourceManager.GetString("Gen_Normevex100371004211mmcide", resourceCulture);
      }
    }
  }
}
