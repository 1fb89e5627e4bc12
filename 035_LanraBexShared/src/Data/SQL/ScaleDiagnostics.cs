/*
 * A stored scale reading that references its Scales object instead of a string id. It keeps the
 * same measurements and state flags as ScaleDiag, but has no serial number, alias or requester.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class ScaleDiagnostics
    {
        public int ScaleDiagId { get; set; }
        public Scales Scale { get; set; }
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
    }
}
