/*
 * Holds one device's check-in state: whether processing is under way, when it started, both IP
 * addresses, serial number, alias and cell count.
 */
using System;

namespace LanraBex.Shared.Data
{
    public class CheckInProcessing
    {
        public bool isProcessing { get; set; }
        public DateTime ProcessStartDTTM { get; set; }
        public string PublicIPaddress { get; set; }
        public string PrivateIPAddress { get; set; }
        public string SerialNumber { get; set; }
        public int CellCount { get; set; }
        public string Alias { get; set; }
    }
}
