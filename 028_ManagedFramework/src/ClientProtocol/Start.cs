namespace ManagedFramework.ClientProtocol
{
    /// <summary>
    /// The command "Start" of the node's command table.
    /// </summary>
    public class Start : Request
    {
        public string CreateCommand(string nodeName, string xmlData)
        {
            return Create("Command", "Start", xmlData);
        }
    }
}
