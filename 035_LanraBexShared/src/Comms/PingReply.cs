/*
 * Reply data saying whether a named user is online, with their identity.
 */
namespace LanraBex.Shared.Comms
{
    public class PingReply
    {
        public bool isUserOnline { get; set; }
        public string userName { get; set; }
        public string currentIdentity { get; set; }
    }
}
