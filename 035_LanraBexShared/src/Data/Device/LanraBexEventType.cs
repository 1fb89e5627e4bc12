/*
 * Kinds of device event, one value for each reading received from a scale, such as serial number,
 * weights, diagnostics and errors, plus Unknown.
 */
namespace LanraBex.Shared.Data.Device
{
    public enum LanraBexEventType
    {
        Unknown,
        SerialNumberReceived,
        CellCountReceived,
        ScaleDateTimeReceived,
        AliasReceived,
        GrossWeightReceived,
        NetWeightReceived,
        TareWeightReceived,
        CellWeightReceived,
        CellDiagnosticReceived,
        ScaleDiagnosticReceived,
        ScaleErrorReceived
    }
}
