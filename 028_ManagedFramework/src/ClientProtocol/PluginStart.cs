namespace ManagedFramework.ClientProtocol
{
    /// <summary>
    /// The command "PluginStart" of the node's command table.
    /// </summary>
    public class PluginStart : Request
    {
        public string CreateCommand(string nodeName, string xmlData)
        {
            return Create("Command", "PluginStart", xmlData);
        }
    }
}
