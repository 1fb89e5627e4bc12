/*
 * A flat record of one scale reading for storage, keyed by a ScaleId string and a requester Guid.
 * Besides the scale diagnostic fields it holds the current weight and five state flags: scale
 * error, config error, standstill, center zero and weight locked.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class ScaleDiag
    {
        public string ScaleId { get; set; }
        public string SerialNumber { get; set; }
        public string Alias { get; set; }
        public float Temperature { get; set; }
        public string DipSwitch { get; set; }
        public float PowerSupply { get; set; }
        public float MaxVoltage { get; set; }
        public string CellV { get; set; }
        public double CurrentWeight { get; set; }
        public bool isScaleError { get; set; }
        public bool isConfigError { get; set; }
        public bool isStandStill { get; set; }
        public bool isCenterZero { get; set; }
        public bool isWeightLocked { get; set; }
        public DateTime ReadingDate { get; set; }
        public Guid RequesterId { get; set; }
    }
}
