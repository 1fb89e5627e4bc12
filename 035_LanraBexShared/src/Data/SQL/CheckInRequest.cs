/*
 * What a device sends when it checks in: serial number, public and private IP, alias, cell count
 * and a plugin hash Guid.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class CheckInRequest
    {
        public string SerialNumber { get; set; }
        public string PublicIP { get; set; }
        public string PrivateIP { get; set; }
        public string Alias { get; set; }
        public int CellCount { get; set; }
        public Guid PluginHash { get; set; }
    }
}
