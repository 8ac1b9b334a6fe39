namespace Normevex.Client
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Globalization;
    using System.ComponentModel;
    using System.Resources;

    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    public partial class Strings
    {
        internal Strings() { }

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("Normevex.Client.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string _100483
        {
            get { return ResourceManager.GetString("_100483", resourceCulture); }
        }

        public static string _100484
        {
            get { return ResourceManager.GetString("_100484", resourceCulture); }
        }

        public static string _100485
        {
            get { return ResourceManager.GetString("_100485", resourceCulture); }
        }

        public static string _1174769
        {
            get { return ResourceManager.GetString("_1174769", resourceCulture); }
        }

        public static string About
        {
            get { return ResourceManager.GetString("About", resourceCulture); }
        }

        public static string Acceleration
        {
            get { return ResourceManager.GetString("Acceleration", resourceCulture); }
        }

        public static string Account
        {
            get { return ResourceManager.GetString("Account", resourceCulture); }
        }

        public static string AcknowledgedEvents
        {
            get { return ResourceManager.GetString("AcknowledgedEvents", resourceCulture); }
        }

        public static string ACNoiselevelTooHigh
        {
            get { return ResourceManager.GetString("ACNoiselevelTooHigh", resourceCulture); }
        }

        public static string ActionItemsRequired
        {
            get { return ResourceManager.GetString("ActionItemsRequired", resourceCulture); }
        }

        public static string ActiveClosedLogicLow
        {
            get { return ResourceManager.GetString("ActiveClosedLogicLow", resourceCulture); }
        }

        public static string ActiveOpenLogicHigh
        {
            get { return ResourceManager.GetString("ActiveOpenLogicHigh", resourceCulture); }
        }

        public static string Adapter
        {
            get { return ResourceManager.GetString("Adapter", resourceCulture); }
        }

        public static string AdaptiveInessThresholdOutofRange
        {
            get { return ResourceManager.GetString("AdaptiveInessThresholdOutofRange", resourceCulture); }
        }

        public static string Add
        {
            get { return ResourceManager.GetString("Add", resourceCulture); }
        }

        public static string AddableMeasurementAvailable
        {
            get { return ResourceManager.GetString("AddableMeasurementAvailable", resourceCulture); }
        }

        public static string AddableMeasurementConsumed
        {
            get { return ResourceManager.GetString("AddableMeasurementConsumed", resourceCulture); }
        }

        public static string AddableRelationshipViewModel
        {
            get { return ResourceManager.GetString("AddableRelationshipViewModel", resourceCulture); }
        }

        public static string AddedItems
        {
            get { return ResourceManager.GetString("AddedItems", resourceCulture); }
        }

        public static string AddLogicBlock
        {
            get { return ResourceManager.GetString("AddLogicBlock", resourceCulture); }
        }

        public static string Administrator
        {
            get { return ResourceManager.GetString("Administrator", resourceCulture); }
        }

        public static string AdministratorAccount
        {
            get { return ResourceManager.GetString("AdministratorAccount", resourceCulture); }
        }

        public static string AdministratorLogin
        {
            get { return ResourceManager.GetString("AdministratorLogin", resourceCulture); }
        }

        public static string AdministratorPasswordHint
        {
            get { return ResourceManager.GetString("AdministratorPasswordHint", resourceCulture); }
        }

        public static string AdministratorPasswordHintNote
        {
            get { return ResourceManager.GetString("AdministratorPasswordHintNote", resourceCulture); }
        }

        public static string AF
        {
            get { return ResourceManager.GetString("AF", resourceCulture); }
        }

        public static string AFAccount
        {
            get { return ResourceManager.GetString("AFAccount", resourceCulture); }
        }

        public static string AFAccountDomain
        {
            get { return ResourceManager.GetString("AFAccountDomain", resourceCulture); }
        }

        public static string AirGap
        {
            get { return ResourceManager.GetString("AirGap", resourceCulture); }
        }

        public static string AirGapChannels
        {
            get { return ResourceManager.GetString("AirGapChannels", resourceCulture); }
        }

        public static string AirGapSensors
        {
            get { return ResourceManager.GetString("AirGapSensors", resourceCulture); }
        }

        public static string Alarm
        {
            get { return ResourceManager.GetString("Alarm", resourceCulture); }
        }

        public static string AlarmEvents
        {
            get { return ResourceManager.GetString("AlarmEvents", resourceCulture); }
        }

        public static string AlarmEventsLayoutViewModel
        {
            get { return ResourceManager.GetString("AlarmEventsLayoutViewModel", resourceCulture); }
        }

        public static string AlarmEventTaskPoolAlmostEmpty
        {
            get { return ResourceManager.GetString("AlarmEventTaskPoolAlmostEmpty", resourceCulture); }
        }

        public static string AlarmListOverwriting
        {
            get { return ResourceManager.GetString("AlarmListOverwriting", resourceCulture); }
        }

        public static string Alert
        {
            get { return ResourceManager.GetString("Alert", resourceCulture); }
        }

        public static string AlertLatching
        {
            get { return ResourceManager.GetString("AlertLatching", resourceCulture); }
        }

        public static string AlertLessThanDanger
        {
            get { return ResourceManager.GetString("AlertLessThanDanger", resourceCulture); }
        }

        public static string AlertMethod
        {
            get { return ResourceManager.GetString("AlertMethod", resourceCulture); }
        }

        public static string AlertSeverity
        {
            get { return ResourceManager.GetString("AlertSeverity", resourceCulture); }
        }

        public static string AlertTimeDelay
        {
            get { return ResourceManager.GetString("AlertTimeDelay", resourceCulture); }
        }

        public static string AlertUnderGreaterThanAlert
        {
            get { return ResourceManager.GetString("AlertUnderGreaterThanAlert", resourceCulture); }
        }

        public static string All
        {
            get { return ResourceManager.GetString("All", resourceCulture); }
        }

        public static string AllActiveSetpointMeasurements
        {
            get { return ResourceManager.GetString("AllActiveSetpointMeasurements", resourceCulture); }
        }

        public static string AllAnalogOutputs
        {
            get { return ResourceManager.GetString("AllAnalogOutputs", resourceCulture); }
        }

        public static string AllChannels
        {
            get { return ResourceManager.GetString("AllChannels", resourceCulture); }
        }

        public static string AllCoefficients
        {
            get { return ResourceManager.GetString("AllCoefficients", resourceCulture); }
        }

        public static string AllDisplays
        {
            get { return ResourceManager.GetString("AllDisplays", resourceCulture); }
        }

        public static string AllMeasurements
        {
            get { return ResourceManager.GetString("AllMeasurements", resourceCulture); }
        }

        public static string AllModules
        {
            get { return ResourceManager.GetString("AllModules", resourceCulture); }
        }

        public static string AllowRemoteConfig
        {
            get { return ResourceManager.GetString("AllowRemoteConfig", resourceCulture); }
        }

        public static string AllPrimaries
        {
            get { return ResourceManager.GetString("AllPrimaries", resourceCulture); }
        }

        public static string AllRelays
        {
            get { return ResourceManager.GetString("AllRelays", resourceCulture); }
        }

        public static string AllVectors
        {
            get { return ResourceManager.GetString("AllVectors", resourceCulture); }
        }

        public static string AllWaveforms
        {
            get { return ResourceManager.GetString("AllWaveforms", resourceCulture); }
        }

        public static string AllWaveformsSafe
        {
            get { return ResourceManager.GetString("AllWaveformsSafe", resourceCulture); }
        }

        public static string Alpha
        {
            get { return ResourceManager.GetString("Alpha", resourceCulture); }
        }

        public static string AlwaysOff
        {
            get { return ResourceManager.GetString("AlwaysOff", resourceCulture); }
        }

        public static string AmbientPressure
        {
            get { return ResourceManager.GetString("AmbientPressure", resourceCulture); }
        }

        public static string AnalogOutFSResult
        {
            get { return ResourceManager.GetString("AnalogOutFSResult", resourceCulture); }
        }

        public static string AnalogOutMinResult
        {
            get { return ResourceManager.GetString("AnalogOutMinResult", resourceCulture); }
        }

        public static string AnalogOutOverrangeResult
        {
            get { return ResourceManager.GetString("AnalogOutOverrangeResult", resourceCulture); }
        }

        public static string AnalogOutput
        {
            get { return ResourceManager.GetString("AnalogOutput", resourceCulture); }
        }

        public static string AnalogOutputs
        {
            get { return ResourceManager.GetString("AnalogOutputs", resourceCulture); }
        }

        public static string AnalogOutZeroResult
        {
            get { return ResourceManager.GetString("AnalogOutZeroResult", resourceCulture); }
        }

        public static string And
        {
            get { return ResourceManager.GetString("And", resourceCulture); }
        }

        public static string AndHelp
        {
            get { return ResourceManager.GetString("AndHelp", resourceCulture); }
        }

        public static string AndOperatorBlockHelp
        {
            get { return ResourceManager.GetString("AndOperatorBlockHelp", resourceCulture); }
        }

        public static string AndOperatorBlockTableName
        {
            get { return ResourceManager.GetString("AndOperatorBlockTableName", resourceCulture); }
        }

        public static string AngleFormat
        {
            get { return ResourceManager.GetString("AngleFormat", resourceCulture); }
        }

        public static string Any
        {
            get { return ResourceManager.GetString("Any", resourceCulture); }
        }

        public static string AnyChannel
        {
            get { return ResourceManager.GetString("AnyChannel", resourceCulture); }
        }

        public static string AnyXY
        {
            get { return ResourceManager.GetString("AnyXY", resourceCulture); }
        }

        public static string AnyXYDependent
        {
            get { return ResourceManager.GetString("AnyXYDependent", resourceCulture); }
        }

        public static string AnyXYPair
        {
            get { return ResourceManager.GetString("AnyXYPair", resourceCulture); }
        }

        public static string AnyXYPairAlertAndDanger3oo4
        {
            get { return ResourceManager.GetString("AnyXYPairAlertAndDanger3oo4", resourceCulture); }
        }

        public static string AnyXYPairAlertAndDanger3oo4Help
        {
            get { return ResourceManager.GetString("AnyXYPairAlertAndDanger3oo4Help", resourceCulture); }
        }

        public static string AnyXYPairAlertAndDanger3oo4TableName
        {
            get { return ResourceManager.GetString("AnyXYPairAlertAndDanger3oo4TableName", resourceCulture); }
        }

        public static string AnyXYPairDependent_NotOKNotVotingTrue
        {
            get { return ResourceManager.GetString("AnyXYPairDependent_NotOKNotVotingTrue", resourceCulture); }
        }

        public static string AnyXYPairDependent_NotOKVotingTrue
        {
            get { return ResourceManager.GetString("AnyXYPairDependent_NotOKVotingTrue", resourceCulture); }
        }

        public static string AnyXYPairTableName
        {
            get { return ResourceManager.GetString("AnyXYPairTableName", resourceCulture); }
        }

        public static string Apply
        {
            get { return ResourceManager.GetString("Apply", resourceCulture); }
        }

        public static string Apposed
        {
            get { return ResourceManager.GetString("Apposed", resourceCulture); }
        }

        public static string ArchivePointHD
        {
            get { return ResourceManager.GetString("ArchivePointHD", resourceCulture); }
        }

        public static string ArchiveRange
        {
            get { return ResourceManager.GetString("ArchiveRange", resourceCulture); }
        }

        public static string Asset
        {
            get { return ResourceManager.GetString("Asset", resourceCulture); }
        }

        public static string Asset_Fault
        {
            get { return ResourceManager.GetString("Asset_Fault", resourceCulture); }
        }

        public static string Asset1
        {
            get { return ResourceManager.GetString("Asset1", resourceCulture); }
        }

        public static string Asset2
        {
            get { return ResourceManager.GetString("Asset2", resourceCulture); }
        }

        public static string AssetAssociationInPiAfDatabase
        {
            get { return ResourceManager.GetString("AssetAssociationInPiAfDatabase", resourceCulture); }
        }

        public static string AssetDisplayOrder
        {
            get { return ResourceManager.GetString("AssetDisplayOrder", resourceCulture); }
        }

        public static string AssetFrameworkModel
        {
            get { return ResourceManager.GetString("AssetFrameworkModel", resourceCulture); }
        }

        public static string AssetLevel1Order
        {
            get { return ResourceManager.GetString("AssetLevel1Order", resourceCulture); }
        }

        public static string AssetLevel2Order
        {
            get { return ResourceManager.GetString("AssetLevel2Order", resourceCulture); }
        }

        public static string AssetPath
        {
            get { return ResourceManager.GetString("AssetPath", resourceCulture); }
        }

        public static string AssetPathName
        {
            get { return ResourceManager.GetString("AssetPathName", resourceCulture); }
        }

        public static string AssetSource
        {
            get { return ResourceManager.GetString("AssetSource", resourceCulture); }
        }

        public static string AssetTemplate
        {
            get { return ResourceManager.GetString("AssetTemplate", resourceCulture); }
        }

        public static string AssignedHardwareChannelPTError
        {
            get { return ResourceManager.GetString("AssignedHardwareChannelPTError", resourceCulture); }
        }

        public static string AssignmentRejectedLocalPhaseTrigger
        {
            get { return ResourceManager.GetString("AssignmentRejectedLocalPhaseTrigger", resourceCulture); }
        }

        public static string AssignmentRejectedPhaseTrigger
        {
            get { return ResourceManager.GetString("AssignmentRejectedPhaseTrigger", resourceCulture); }
        }

        public static string AssignmentRejectedTemperatureChannel
        {
            get { return ResourceManager.GetString("AssignmentRejectedTemperatureChannel", resourceCulture); }
        }

        public static string Association
        {
            get { return ResourceManager.GetString("Association", resourceCulture); }
        }

        public static string AssociationRelationshipsViewModel
        {
            get { return ResourceManager.GetString("AssociationRelationshipsViewModel", resourceCulture); }
        }

        public static string AssociationRelationshipTypes
        {
            get { return ResourceManager.GetString("AssociationRelationshipTypes", resourceCulture); }
        }

        public static string Asynchronous
        {
            get { return ResourceManager.GetString("Asynchronous", resourceCulture); }
        }

        public static string AsyncWaveformSampleRatesCheckError
        {
            get { return ResourceManager.GetString("AsyncWaveformSampleRatesCheckError", resourceCulture); }
        }

        public static string AttemptReconnect
        {
            get { return ResourceManager.GetString("AttemptReconnect", resourceCulture); }
        }

        public static string AuthorizationRequired
        {
            get { return ResourceManager.GetString("AuthorizationRequired", resourceCulture); }
        }

        public static string AvailableFirmwareLoadFailed
        {
            get { return ResourceManager.GetString("AvailableFirmwareLoadFailed", resourceCulture); }
        }

        public static string AvailableRevision
        {
            get { return ResourceManager.GetString("AvailableRevision", resourceCulture); }
        }

        public static string AvailableRevisions
        {
            get { return ResourceManager.GetString("AvailableRevisions", resourceCulture); }
        }

        public static string AverageAngle
        {
            get { return ResourceManager.GetString("AverageAngle", resourceCulture); }
        }

        public static string AverageConversionFactor
        {
            get { return ResourceManager.GetString("AverageConversionFactor", resourceCulture); }
        }

        public static string AverageDischargeTemp
        {
            get { return ResourceManager.GetString("AverageDischargeTemp", resourceCulture); }
        }

        public static string AverageReferenceTemp
        {
            get { return ResourceManager.GetString("AverageReferenceTemp", resourceCulture); }
        }

        public static string AverageSuctionTemp
        {
            get { return ResourceManager.GetString("AverageSuctionTemp", resourceCulture); }
        }

        public static string AverageTemperatureViewModel
        {
            get { return ResourceManager.GetString("AverageTemperatureViewModel", resourceCulture); }
        }

        public static string AvgTemp_Operator
        {
            get { return ResourceManager.GetString("AvgTemp_Operator", resourceCulture); }
        }

        public static string AwayFromProbe
        {
            get { return ResourceManager.GetString("AwayFromProbe", resourceCulture); }
        }

        public static string Back
        {
            get { return ResourceManager.GetString("Back", resourceCulture); }
        }

        public static string BandPass
        {
            get { return ResourceManager.GetString("BandPass", resourceCulture); }
        }

        public static string BandPassOutOfRange
        {
            get { return ResourceManager.GetString("BandPassOutOfRange", resourceCulture); }
        }

        public static string BandPassOutOfRangeExtended
        {
            get { return ResourceManager.GetString("BandPassOutOfRangeExtended", resourceCulture); }
        }

        public static string BandPassOverRange
        {
            get { return ResourceManager.GetString("BandPassOverRange", resourceCulture); }
        }

        public static string BandPassUnderRange
        {
            get { return ResourceManager.GetString("BandPassUnderRange", resourceCulture); }
        }

        public static string BandwidthFilter
        {
            get { return ResourceManager.GetString("BandwidthFilter", resourceCulture); }
        }

        public static string Bargraph
        {
            get { return ResourceManager.GetString("Bargraph", resourceCulture); }
        }

        public static string Barrier
        {
            get { return ResourceManager.GetString("Barrier", resourceCulture); }
        }

        public static string BarrierLowerOKShift
        {
            get { return ResourceManager.GetString("BarrierLowerOKShift", resourceCulture); }
        }

        public static string BarrierScaleFactorShift
        {
            get { return ResourceManager.GetString("BarrierScaleFactorShift", resourceCulture); }
        }

        public static string BarrierUpperOKShift
        {
            get { return ResourceManager.GetString("BarrierUpperOKShift", resourceCulture); }
        }

        public static string Bearing
        {
            get { return ResourceManager.GetString("Bearing", resourceCulture); }
        }

        public static string BearingAssociation
        {
            get { return ResourceManager.GetString("BearingAssociation", resourceCulture); }
        }

        public static string BearingAssociationCheckError
        {
            get { return ResourceManager.GetString("BearingAssociationCheckError", resourceCulture); }
        }

        public static string BearingChannels
        {
            get { return ResourceManager.GetString("BearingChannels", resourceCulture); }
        }

        public static string BearingDatabase
        {
            get { return ResourceManager.GetString("BearingDatabase", resourceCulture); }
        }

        public static string BearingInstances
        {
            get { return ResourceManager.GetString("BearingInstances", resourceCulture); }
        }

        public static string Bearings
        {
            get { return ResourceManager.GetString("Bearings", resourceCulture); }
        }

        public static string BelowMinimumResolution
        {
            get { return ResourceManager.GetString("BelowMinimumResolution", resourceCulture); }
        }

        public static string Beta
        {
            get { return ResourceManager.GetString("Beta", resourceCulture); }
        }

        public static string Bias
        {
            get { return ResourceManager.GetString("Bias", resourceCulture); }
        }

        public static string BiasProper
        {
            get { return ResourceManager.GetString("BiasProper", resourceCulture); }
        }

        public static string BigEndian
        {
            get { return ResourceManager.GetString("BigEndian", resourceCulture); }
        }

        public static string BinaryCorruptClosingDialog
        {
            get { return ResourceManager.GetString("BinaryCorruptClosingDialog", resourceCulture); }
        }

        public static string BitsPerSecond
        {
            get { return ResourceManager.GetString("BitsPerSecond", resourceCulture); }
        }

        public static string BlankPassword
        {
            get { return ResourceManager.GetString("BlankPassword", resourceCulture); }
        }

        public static string BlankPasswordMessage
        {
            get { return ResourceManager.GetString("BlankPasswordMessage", resourceCulture); }
        }

        public static string Blocks
        {
            get { return ResourceManager.GetString("Blocks", resourceCulture); }
        }

        public static string BNCAlreadyAssigned
        {
            get { return ResourceManager.GetString("BNCAlreadyAssigned", resourceCulture); }
        }

        public static string BNCAssignmentInProgress
        {
            get { return ResourceManager.GetString("BNCAssignmentInProgress", resourceCulture); }
        }

        public static string BNCSelectionModeActivated
        {
            get { return ResourceManager.GetString("BNCSelectionModeActivated", resourceCulture); }
        }

        public static string BNCSelectionModeDeactivated
        {
            get { return ResourceManager.GetString("BNCSelectionModeDeactivated", resourceCulture); }
        }

        public static string BNCsNotSupportedModuleTypeNotSupported
        {
            get { return ResourceManager.GetString("BNCsNotSupportedModuleTypeNotSupported", resourceCulture); }
        }

        public static string BNCsNotSupportedNeedUpgrade
        {
            get { return ResourceManager.GetString("BNCsNotSupportedNeedUpgrade", resourceCulture); }
        }

        public static string Bode
        {
            get { return ResourceManager.GetString("Bode", resourceCulture); }
        }

        public static string BoreAndCrankRodDiameterCheckError
        {
            get { return ResourceManager.GetString("BoreAndCrankRodDiameterCheckError", resourceCulture); }
        }

        public static string BoreAndHeadRodDiameterCheckError
        {
            get { return ResourceManager.GetString("BoreAndHeadRodDiameterCheckError", resourceCulture); }
        }

        public static string BoreDiameter
        {
            get { return ResourceManager.GetString("BoreDiameter", resourceCulture); }
        }

        public static string BothDCAndACErrors
        {
            get { return ResourceManager.GetString("BothDCAndACErrors", resourceCulture); }
        }

        public static string BottomFullScale
        {
            get { return ResourceManager.GetString("BottomFullScale", resourceCulture); }
        }

        public static string BottomScaleInput
        {
            get { return ResourceManager.GetString("BottomScaleInput", resourceCulture); }
        }

        public static string BSF
        {
            get { return ResourceManager.GetString("BSF", resourceCulture); }
        }

        public static string Busy
        {
            get { return ResourceManager.GetString("Busy", resourceCulture); }
        }

        public static string Bypass
        {
            get { return ResourceManager.GetString("Bypass", resourceCulture); }
        }

        public static string BypassChannel
        {
            get { return ResourceManager.GetString("BypassChannel", resourceCulture); }
        }

        public static string Bypassed
        {
            get { return ResourceManager.GetString("Bypassed", resourceCulture); }
        }

        public static string BypassVotesTrue
        {
            get { return ResourceManager.GetString("BypassVotesTrue", resourceCulture); }
        }

        public static string ByteOrdering
        {
            get { return ResourceManager.GetString("ByteOrdering", resourceCulture); }
        }

        public static string C_mV
        {
            get { return ResourceManager.GetString("C_mV", resourceCulture); }
        }

        public static string C_R
        {
            get { return ResourceManager.GetString("C_R", resourceCulture); }
        }

        public static string Cage
        {
            get { return ResourceManager.GetString("Cage", resourceCulture); }
        }

        public static string CalibrationAppliedRemoveCard
        {
            get { return ResourceManager.GetString("CalibrationAppliedRemoveCard", resourceCulture); }
        }

        public static string CalibrationFailed
        {
            get { return ResourceManager.GetString("CalibrationFailed", resourceCulture); }
        }

        public static string Cancel
        {
            get { return ResourceManager.GetString("Cancel", resourceCulture); }
        }

        public static string Canceled
        {
            get { return ResourceManager.GetString("Canceled", resourceCulture); }
        }

        public static string CannotAccessCalibrationFileClosingDialog
        {
            get { return ResourceManager.GetString("CannotAccessCalibrationFileClosingDialog", resourceCulture); }
        }

        public static string CannotDowngrade2X
        {
            get { return ResourceManager.GetString("CannotDowngrade2X", resourceCulture); }
        }

        public static string CannotHaveDisabledMeasurements
        {
            get { return ResourceManager.GetString("CannotHaveDisabledMeasurements", resourceCulture); }
        }

        public static string CardinalityOne
        {
            get { return ResourceManager.GetString("CardinalityOne", resourceCulture); }
        }

        public static string CardinalityOneOrMore
        {
            get { return ResourceManager.GetString("CardinalityOneOrMore", resourceCulture); }
        }

        public static string CardReadError
        {
            get { return ResourceManager.GetString("CardReadError", resourceCulture); }
        }

        public static string CardReady
        {
            get { return ResourceManager.GetString("CardReady", resourceCulture); }
        }

        public static string Cascade
        {
            get { return ResourceManager.GetString("Cascade", resourceCulture); }
        }

        public static string Case
        {
            get { return ResourceManager.GetString("Case", resourceCulture); }
        }

        public static string CaseOrder
        {
            get { return ResourceManager.GetString("CaseOrder", resourceCulture); }
        }

        public static string Category
        {
            get { return ResourceManager.GetString("Category", resourceCulture); }
        }

        public static string Channel
        {
            get { return ResourceManager.GetString("Channel", resourceCulture); }
        }

        public static string Channel_Alert
        {
            get { return ResourceManager.GetString("Channel_Alert", resourceCulture); }
        }

        public static string Channel_Bypass
        {
            get { return ResourceManager.GetString("Channel_Bypass", resourceCulture); }
        }

        public static string Channel_Danger
        {
            get { return ResourceManager.GetString("Channel_Danger", resourceCulture); }
        }

        public static string Channel_NotOK
        {
            get { return ResourceManager.GetString("Channel_NotOK", resourceCulture); }
        }

        public static string Channel_RelayActive
        {
            get { return ResourceManager.GetString("Channel_RelayActive", resourceCulture); }
        }

        public static string Channel_TripMultiply
        {
            get { return ResourceManager.GetString("Channel_TripMultiply", resourceCulture); }
        }

        public static string Channel_Valid
        {
            get { return ResourceManager.GetString("Channel_Valid", resourceCulture); }
        }

        public static string ChannelAssociation
        {
            get { return ResourceManager.GetString("ChannelAssociation", resourceCulture); }
        }

        public static string ChannelBarLayoutVisible
        {
            get { return ResourceManager.GetString("ChannelBarLayoutVisible", resourceCulture); }
        }

        public static string ChannelBlockHelp
        {
            get { return ResourceManager.GetString("ChannelBlockHelp", resourceCulture); }
        }

        public static string ChannelBlockHelp_SpecifiedChannel
        {
            get { return ResourceManager.GetString("ChannelBlockHelp_SpecifiedChannel", resourceCulture); }
        }

        public static string ChannelFailureNotOK
        {
            get { return ResourceManager.GetString("ChannelFailureNotOK", resourceCulture); }
        }

        public static string ChannelId
        {
            get { return ResourceManager.GetString("ChannelId", resourceCulture); }
        }

        public static string ChannelLeftLabel_ForAnyXY_FaultsVoteFalse
        {
            get { return ResourceManager.GetString("ChannelLeftLabel_ForAnyXY_FaultsVoteFalse", resourceCulture); }
        }

        public static string ChannelLeftLabel_ForAnyXYDependent_FaultsDontVote
        {
            get { return ResourceManager.GetString("ChannelLeftLabel_ForAnyXYDependent_FaultsDontVote", resourceCulture); }
        }

        public static string ChannelLeftLabel_ForAnyXYDependent_FaultsVoteTrue
        {
            get { return ResourceManager.GetString("ChannelLeftLabel_ForAnyXYDependent_FaultsVoteTrue", resourceCulture); }
        }

        public static string ChannelMeasurementUnitCrossCheck
        {
            get { return ResourceManager.GetString("ChannelMeasurementUnitCrossCheck", resourceCulture); }
        }

        public static string ChannelName
        {
            get { return ResourceManager.GetString("ChannelName", resourceCulture); }
        }

        public static string ChannelNumber
        {
            get { return ResourceManager.GetString("ChannelNumber", resourceCulture); }
        }

        public static string ChannelOne
        {
            get { return ResourceManager.GetString("ChannelOne", resourceCulture); }
        }

        public static string ChannelPairAdaptiveInessCheckError
        {
            get { return ResourceManager.GetString("ChannelPairAdaptiveInessCheckError", resourceCulture); }
        }

        public static string ChannelPairHighTriggerCheckError
        {
            get { return ResourceManager.GetString("ChannelPairHighTriggerCheckError", resourceCulture); }
        }

        public static string ChannelPairLowTriggerCheckError
        {
            get { return ResourceManager.GetString("ChannelPairLowTriggerCheckError", resourceCulture); }
        }

        public static string ChannelPairTriggerSpeedsCheckError
        {
            get { return ResourceManager.GetString("ChannelPairTriggerSpeedsCheckError", resourceCulture); }
        }

        public static string ChannelPairTurboModeCheckError
        {
            get { return ResourceManager.GetString("ChannelPairTurboModeCheckError", resourceCulture); }
        }

        public static string ChannelPowerUsageCheckFailed
        {
            get { return ResourceManager.GetString("ChannelPowerUsageCheckFailed", resourceCulture); }
        }

        public static string Channels
        {
            get { return ResourceManager.GetString("Channels", resourceCulture); }
        }

        public static string ChannelsAssignedToSamePhaseTriggerCheckError
        {
            get { return ResourceManager.GetString("ChannelsAssignedToSamePhaseTriggerCheckError", resourceCulture); }
        }

        public static string ChannelsOnSameUMMCheckError
        {
            get { return ResourceManager.GetString("ChannelsOnSameUMMCheckError", resourceCulture); }
        }

        public static string ChannelTopLabel_ForAllHelp_Ch1andCh2andChN
        {
            get { return ResourceManager.GetString("ChannelTopLabel_ForAllHelp_Ch1andCh2andChN", resourceCulture); }
        }

        public static string ChannelTopLabel_ForAny_Ch1orCh2orCh3orChN
        {
            get { return ResourceManager.GetString("ChannelTopLabel_ForAny_Ch1orCh2orCh3orChN", resourceCulture); }
        }

        public static string ChannelTopLabel_ForAnyXY_FaultsVoteFalse
        {
            get { return ResourceManager.GetString("ChannelTopLabel_ForAnyXY_FaultsVoteFalse", resourceCulture); }
        }

        public static string ChannelTopLabel_ForAnyXYDependent_FaultsDontVote
        {
            get { return ResourceManager.GetString("ChannelTopLabel_ForAnyXYDependent_FaultsDontVote", resourceCulture); }
        }

        public static string ChannelTopLabel_ForAnyXYDependent_FaultsVoteTrue
        {
            get { return ResourceManager.GetString("ChannelTopLabel_ForAnyXYDependent_FaultsVoteTrue", resourceCulture); }
        }

        public static string ChannelTwo
        {
            get { return ResourceManager.GetString("ChannelTwo", resourceCulture); }
        }
    }
}
