namespace Normevex.Core.Domain
{
    /// <summary>
    /// The measurements of the panel's diagnostics channel, by their Index: disk usage, capacity,
    /// free space, allocation, the archive's time span and the alarm statuses of the disks (HD,
    /// SD) and of the condition monitoring (CMS).
    /// </summary>
    public enum DiagnosticsDataType
    {
        HDUsage = 1,
        HDCapacity,
        HDFree,
        HDTotalSpace,
        HDAllocation,
        HDAlarmStatus,
        HDDataStart,
        HDDataEnd,
        SDUsage,
        SDCapacity,
        SDFree,
        SDTotalSpace,
        SDAllocation,
        SDAlarmStatus,
        SDDataEnd,
        DiskAlarmStatus,
        CMSAverageLevel,
        CMSAlarmStatus,
        CMSPercent,
        CMSPercentAlarmStatus
    }
}
