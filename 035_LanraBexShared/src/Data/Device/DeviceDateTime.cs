/*
 * An event carrying the device's current date and time, tagged ScaleDateTimeReceived when
 * constructed.
 */
using System;

namespace LanraBex.Shared.Data.Device
{
    public class DeviceDateTime : LanraBexEvent
    {
        public DateTime CurrentDateTime { get; set; }
        public DeviceDateTime()
        {
            EventType = LanraBexEventType.ScaleDateTimeReceived;
        }
    }
}
