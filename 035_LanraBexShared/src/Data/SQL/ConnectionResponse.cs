/*
 * Identifies a device by its serial number and id.
 */
namespace LanraBex.Shared.Data.SQL
{
    public class ConnectionResponse
    {
        public string SerialNumber { get; set; }
        public int DeviceId { get; set; }
    }
}
