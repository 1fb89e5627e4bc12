/*
 * The reply to a check-in. All three flags default to false, so a reply that sets none of them
 * asks nothing of the device. RelayServer may be null.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class CheckInResponse
    {
        public int DeviceId { get; set; }
        public string SerialNumber { get; set; }

        public bool isRequestPending { get; set; } = false;

        public bool isConnectionRequested { get; set; } = false;

        public bool isUpdateRequired { get; set; } = false;

        public int CheckInterval { get; set; }
        public DateTime NextCheckIn { get; set; }
        public string? RelayServer { get; set; }
    }
}
