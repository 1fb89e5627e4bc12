/*
 * Diagnostic readings for a whole scale: alias, serial number, temperature, dip switch text, power
 * supply, maximum voltage and cell voltages as text. Constructing it tags the event as
 * ScaleDiagnosticReceived.
 */
namespace LanraBex.Shared.Data.Device
{
    public class ScaleDiagnostic : LanraBexEvent
    {
        public string Alias { get; set; }
        public string SerialNumber { get; set; }
        public float Temperature { get; set; }
        public string DipSwitch { get; set; }
        public float PowerSupply { get; set; }
        public float MaxVoltage { get; set; }
        public string CellV { get; set; }
        public ScaleDiagnostic()
        {
            EventType = LanraBexEventType.ScaleDiagnosticReceived;
        }
    }
}
