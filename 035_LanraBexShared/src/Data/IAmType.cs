/*
 * Role of a party: device, client or server; Securion_Mimelix has the same value as Device.
 */
namespace LanraBex.Shared.Data
{
    public enum IAmType
    {
        Device,
        Client,
        Server,
        Securion_Mimelix = Device
    }
}
