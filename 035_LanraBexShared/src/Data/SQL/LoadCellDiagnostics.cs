/*
 * A stored load cell reading that references its LoadCells object instead of a string id. Unlike
 * LoadCellDiag, it keeps weight as an int and has separate scale-error and error flags.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class LoadCellDiagnostics
    {
        public int LoadCellDiagId { get; set; }
        public LoadCells LoadCell { get; set; }
        public decimal PowerSupply { get; set; }
        public decimal InternalVoltage { get; set; }
        public decimal CellTemperature { get; set; }
        public int CellWeight { get; set; }
        public bool isHealthy { get; set; }
        public bool isScaleError { get; set; }
        public bool isError { get; set; }
        public DateTime ReadingDate { get; set; }
    }
}
