/*
 * A request body that carries only a device serial number.
 */
namespace LanraBex.Shared.Data
{
    public class CommandQueueRequest
    {
        public string SerialNumber { get; set; }
    }
}
