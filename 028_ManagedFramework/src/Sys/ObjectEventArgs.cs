/*
 * Carries an event's payload together with a node name and IP address. All three are set once in
 * the constructor and exposed read-only.
 */
using System;

namespace ManagedFramework.Sys
{
    /// <summary>
    /// Arguments of the framework event
    /// </summary>
    public class ObjectEventArgs: EventArgs
    {
        private object pArgument;
        private string pNodeName;
        private string pNodeIp;

        public ObjectEventArgs(string nodeIP, string nodeName, object argument)
        {
            pNodeIp = nodeIP;
            pNodeName = nodeName;
            pArgument = argument;
        }

        public object Argument { get { return pArgument; } }

        public string NodeIp { get { return pNodeIp; } }

        public string NodeName { get { return pNodeName; } }
    }
}
