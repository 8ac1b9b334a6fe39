namespace Normevex.Core.TimeZone
{
    /// <summary>
    /// Shows the rack's times in the machine's own time zone.
    /// </summary>
    public class TimeZoneService : ITimeZoneService
    {
    }
}
