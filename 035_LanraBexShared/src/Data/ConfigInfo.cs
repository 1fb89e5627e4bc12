/*
 * One device's configuration snapshot: public IP, name, serial number, alias and cell count, with
 * one timestamp from the scale and one from capture.
 */
using System;

namespace LanraBex.Shared.Data
{
    public class ConfigInfo
    {
        public string PublicIPAddress { get; set; }
        public string DeviceName { get; set; }
        public string SerialNumber { get; set; }
        public string Alias { get; set; }
        public int CellCount { get; set; }
        public DateTime ScaleDTTM { get; set; }
        public DateTime CaptureDTTM { get; set; }
    }
}
