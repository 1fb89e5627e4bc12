/*
 * An event carrying a device serial number, tagged SerialNumberReceived when constructed.
 */
namespace LanraBex.Shared.Data.Device
{
    public class DeviceSerialNumber : LanraBexEvent
    {
        public string SerialNumber { get; set; }
        public DeviceSerialNumber()
        {
            EventType = LanraBexEventType.SerialNumberReceived;
        }
    }
}
