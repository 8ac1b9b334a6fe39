namespace Normevex.Core.TimeZone
{
    /// <summary>
    /// The time zone in which the screens show the rack's times.
    /// </summary>
    public interface ITimeZoneService
    {
    }
}
