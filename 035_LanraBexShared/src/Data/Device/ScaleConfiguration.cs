/*
 * Gathers everything known about one scale: the database device row, the alias and date-time
 * events, load cell and scale records, both diagnostics lists, a total cell count, an initialized
 * flag, a timestamp and an identity string.
 */
namespace LanraBex.Shared.Data.Device
{
    using System;
    using System.Collections.Generic;
    using LanraBex.Shared.Data.SQL;

    public class ScaleConfiguration
    {
        public Devices Device { get; set; }
        public AliasCodes aliasCodes { get; set; }
        public List<LoadCells>? loadCells { get; set; }
        public DeviceDateTime deviceDateTime { get; set; }
        public List<Scales> scales { get; set; }
        public int TotalCells { get; set; }
        public bool isInitialized { get; set; }
        public DateTime timeStamp { get; set; }
        public List<ScaleDiag> scaleDiag { get; set; }
        public List<LoadCellDiag> loadCellDiag { get; set; }
        public string Identity { get; set; }
    }
}
