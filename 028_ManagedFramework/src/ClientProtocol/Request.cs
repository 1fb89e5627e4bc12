using ManagedFramework.ClientServer;

namespace ManagedFramework.ClientProtocol
{
    /// <summary>
    /// A request to a node: "&lt;Kind&gt;&lt;Name&gt;name&lt;/Name&gt;&lt;Data&gt;xml&lt;/Data&gt;&lt;/Kind&gt;"
    /// (no Data element when there is no data), sent as UTF-8 text ending in a 0 byte. The reply is
    /// handed back whole (ReplyParser reads it); null stays null (the node was not reached).
    /// </summary>
    public abstract class Request : IProtocolManager
    {
        protected static string Create(string kind, string name, string xmlData)
        {
            return "<" + kind + "><Name>" + name + "</Name>" + (xmlData == null ? "" : "<Data>" + xmlData + "</Data>") + "</" + kind + ">";
        }

        public string Parse(string dataReceived)
        {
            return dataReceived;
        }

        public string Process(string dataReceived)
        {
            return dataReceived;
        }
    }
}
