/*
 * A scale that belongs to a device: alias, serial number, cell count, measurement and maximum load
 * as text, last update time and an active flag.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class Scales
    {
        public int ScaleId { get; set; }
        public Devices Device { get; set; }
        public string Alias { get; set; }
        public string SerialNumber { get; set; }
        public int CellCount { get; set; }
        public string Measurement { get; set; }
        public DateTime LastUpdate { get; set; }
        public bool isActive { get; set; }
        public string MaxLoad { get; set; }
    }
}
