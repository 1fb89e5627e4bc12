/*
 * The database row for a device: ids, serial number, both IP addresses, alias codes as one string,
 * total cells, check interval, last update time and an active flag.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class Devices
    {
        public int DeviceID { get; set; }
        public Guid SS_ScaleId { get; set; }
        public string SerialNumber { get; set; }
        public string PublicIP { get; set; }
        public string PrivateIP { get; set; }
        public string AliasCodes { get; set; }

        public int TotalCells { get; set; }

        public int CheckInterval { get; set; }
        public DateTime LastUpdate { get; set; }

        public bool isActive { get; set; }
    }
}
