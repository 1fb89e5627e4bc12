namespace ManagedFramework.ClientProtocol
{
    /// <summary>
    /// "&lt;UnSubscribe&gt;&lt;Name&gt;event&lt;/Name&gt;&lt;Data&gt;&lt;Port&gt;port&lt;/Port&gt;&lt;/Data&gt;&lt;/UnSubscribe&gt;": the node
    /// no longer sends the event to the port of the sender's address.
    /// </summary>
    public class UnSubscribe : Request
    {
        public string CreateCommand(string eventName, string port)
        {
            return Create("UnSubscribe", eventName, "<Port>" + port + "</Port>");
        }
    }
}
