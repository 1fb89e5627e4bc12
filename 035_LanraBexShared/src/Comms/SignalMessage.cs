/*
 * One message between users, carrying sender and recipient names and identities, the message text
 * and an error flag.
 */
namespace LanraBex.Shared.Comms
{
    public class SignalMessage
    {
        public string FromUserName { get; set; }
        public string FromIdentity { get; set; }
        public string ToUserName { get; set; }
        public string ToIdentity { get; set; }
        public string Messsage { get; set; }
        public bool isError { get; set; }
    }
}
