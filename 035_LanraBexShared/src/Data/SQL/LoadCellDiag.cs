/*
 * A flat record of one load cell reading for storage, tied to a scale by the ScaleId string and to
 * a request by a Guid. Beyond the cell diagnostic fields it holds a weight, a health flag, an
 * error id with an optional message, and the reading date.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class LoadCellDiag
    {
        public string ScaleId { get; set; }
        public bool isScaleError { get; set; }
        public string Alias { get; set; }
        public string Firmware { get; set; }
        public int AddressNumber { get; set; }
        public string SerialNumber { get; set; }
        public float CornerAdjustment { get; set; }
        public decimal PowerSupply { get; set; }
        public decimal InternalVoltage { get; set; }
        public decimal CellTemperature { get; set; }
        public double CellWeight { get; set; }
        public bool isHealthy { get; set; }
        public int ErrorId { get; set; }
        public string? ErrorMessage { get; set; }
        public DateTime ReadingDate { get; set; }
        public Guid RequestId { get; set; }
    }
}
