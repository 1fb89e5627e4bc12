namespace ManagedFramework.ClientProtocol
{
    /// <summary>
    /// "&lt;Event&gt;&lt;Name&gt;subsystem.event&lt;/Name&gt;&lt;Data&gt;argument&lt;/Data&gt;&lt;/Event&gt;": the
    /// event's name without its node, which the receiver puts back from the sender's address
    /// (EventManager.CompleteEventName).
    /// </summary>
    public class Event : Request
    {
        public string CreateEvent(string publicName, string argument)
        {
            return Create("Event", Utility.Naming.Instance.Remove(publicName, 0), argument);
        }
    }
}
