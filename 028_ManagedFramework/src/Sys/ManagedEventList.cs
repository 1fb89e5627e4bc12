using System;

namespace ManagedFramework.Sys
{
    internal class ManagedEventList<TValue> : AManagedList<TValue>
    {
        /// <summary>
        /// Names whose leading part (up to a dot) is the node's public local name are rewritten to "localhost" plus
        /// everything from the first dot. With PubLocalName "N1", "N1.Sys.Ev" becomes
        /// "localhost.Sys.Ev", so both spellings share one entry.
        /// </summary>
        protected override string ReplacePublicName(string key)
        {
            if (ConnectionManager.Instance.PubLocalName != null && key.Length >= ConnectionManager.Instance.PubLocalName.Length && key.Substring(0, ConnectionManager.Instance.PubLocalName.Length) == ConnectionManager.Instance.PubLocalName
                && (key.Length == ConnectionManager.Instance.PubLocalName.Length || key[ConnectionManager.Instance.PubLocalName.Length] == '.'))
            {
                key = "localhost" + key.Substring(key.IndexOf('.'));
            }
            return key;
        }
    }
}
