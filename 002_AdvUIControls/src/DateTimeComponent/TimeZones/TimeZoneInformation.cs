namespace AdvUIControls.DateTimeComponent.TimeZones
{
    /// <summary>
    /// The time zone record of coredll Get/SetTimeZoneInformation.
    /// </summary>
    public class TimeZoneInformation
    {
        /// <summary>
        /// What GetTimeZoneInformation returns: whether standard or daylight time is in force.
        /// </summary>
        public enum TimeZoneState : uint
        {
            Unknown = 0,
            Standard = 1,
            Daylight = 2,
            Invalid = 0xFFFFFFFF
        }
    }
}
