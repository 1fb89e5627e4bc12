/*
 * An event reporting whether the scale is in error, with two checksum strings, tagged
 * ScaleErrorReceived.
 */
namespace LanraBex.Shared.Data.Device
{
    public class ScaleError : LanraBexEvent
    {
        public bool isError { get; set; }
        public string CheckSum { get; set; }
        public string CheckSumII { get; set; }
        public ScaleError()
        {
            EventType = LanraBexEventType.ScaleErrorReceived;
        }
    }
}
