namespace ManagedFramework.ClientProtocol
{
    /// <summary>
    /// "&lt;Subscribe&gt;&lt;Name&gt;event&lt;/Name&gt;&lt;Data&gt;&lt;Port&gt;port&lt;/Port&gt;&lt;/Data&gt;&lt;/Subscribe&gt;": the node
    /// sends the event from then on to the port of the sender's address.
    /// </summary>
    public class Subscribe : Request
    {
        public string CreateCommand(string eventName, string port)
        {
            return Create("Subscribe", eventName, "<Port>" + port + "</Port>");
        }
    }
}
