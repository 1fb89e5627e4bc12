/*
 * Relay connection state: a connected flag plus a status text.
 */
namespace LanraBex.Shared.Comms
{
    public class RelayStatus
    {
        public bool isConnected { get; set; }
        public string currentStatus { get; set; }
    }
}
