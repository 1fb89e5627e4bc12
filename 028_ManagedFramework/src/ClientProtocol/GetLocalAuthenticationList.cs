namespace ManagedFramework.ClientProtocol
{
    /// <summary>
    /// Asks the native framework for the keys of the authenticated nodes; the Ok data holds
    /// &lt;Node Address=".." Key=".."/&gt; elements.
    /// </summary>
    public class GetLocalAuthenticationList : Request
    {
        public string CreateCommand(string nodeName, string xmlData)
        {
            return Create("Command", "Core.GetLocalAuthenticationList", xmlData);
        }
    }
}
