namespace ManagedFramework.ClientProtocol
{
    /// <summary>
    /// Runs a command of a node's command table: "&lt;Command&gt;&lt;Name&gt;..&lt;/Name&gt;&lt;Data&gt;..&lt;/Data&gt;&lt;/Command&gt;".
    /// The connection already leads to the node, so nodeName is not sent.
    /// </summary>
    public class Command : Request
    {
        public string CreateCommand(string nodeName, string commandName)
        {
            return Create("Command", commandName, null);
        }

        public string CreateCommand(string nodeName, string commandName, string xmlData)
        {
            return Create("Command", commandName, xmlData);
        }
    }
}
