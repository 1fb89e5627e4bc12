/*
 * Diagnostic readings for one load cell: firmware, address number, serial number, corner
 * adjustment, power supply, internal voltage, temperature and status. Constructing it tags the
 * event as CellDiagnosticReceived.
 */
namespace LanraBex.Shared.Data.Device
{
    public class CellDiagnostic : LanraBexEvent
    {
        public string Firmware { get; set; }
        public int AddressNumber { get; set; }
        public string SerialNumber { get; set; }
        public float CornerAdjustment { get; set; }
        public decimal PowerSupply { get; set; }
        public decimal InternalVoltage { get; set; }
        public decimal CellTemperature { get; set; }
        public string CellStatus { get; set; }

        public CellDiagnostic()
        {
            EventType = LanraBexEventType.CellDiagnosticReceived;
        }
    }
}
