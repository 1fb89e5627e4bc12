/*
 * Read-only settings of one configured transmission are exposed through an interface, together
 * with an enumeration of the protocols a transmission can use.
 */
using ScaleDefinition;

namespace TransmissionManager.Transmissions
{
    public interface ITransmission
    {
        string Instance { get; }
        // ReSharper disable once InconsistentNaming
        string StringName { get; }
        int Period { get; }
        // ReSharper disable once InconsistentNaming
        bool Checksum { get; }
        Protocol Protocol { get; }
        string Scale { get; }
        bool AttesaPesoStabileBrametro { get; }
        int TimeOutBrametro { get; }
        string DecimalSeparator { get; }
        string InputTelecontrol { get; }
        string XI10Response { get; }
        bool SuspendTxFromInput { get; }
        // ReSharper disable once InconsistentNaming
        int WeighVar { get; }
        string PfisterBrightness { get; }
        int PfisterTimeout { get; }
    }

    /// <summary>
    /// The members have no explicit numbers, so Ciclico is 0 and each following member counts up by
    /// one, making ModbusTCP 5.
    /// </summary>
    public enum Protocol
    {
        Ciclico,
        ARichiesta,
        AckNak,
        ComandiRemoti,
        ModbusRTU,
        ModbusTCP
    }
}
