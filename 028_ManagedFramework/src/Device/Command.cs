/*
 * Wraps one service instance on a given node and subsystem, building XML command payloads and
 * sending them through Sys.Application.Instance.Command as a "Core.SERVICECALL". The four names
 * are fixed in the constructor, and every call reuses them.
 */
using ManagedFramework.Sys;
using ManagedFramework.Protocol;

namespace ManagedFramework.Device
{
    public class Command
    {
        private string nodeName;
        private string subsystem;
        private string serviceName;
        private string instanceName;

        public Command(string nodeName, string subsystem, string serviceName, string instanceName)
        {
            this.nodeName = nodeName;
            this.subsystem = subsystem;
            this.serviceName = serviceName;
            this.instanceName = instanceName;
        }

        private string StartItemCommand(string command)
        {
            return "<Item CommandName=\"" + command + "\"/>";
        }
        private string ServiceInstanceCommand()
        {
            return "<Service>" + serviceName + "</Service><Instance>" + instanceName + "</Instance><COMMAND>";
        }
        private string EndCommand()
        {
            return "</COMMAND>";
        }

        public string GetParameter(string paramName)
        {
            // Reads this service instance's parameter collection from ConfigurationManager and
            // returns the named entry as a string.
            return ConfigurationSystem.ConfigurationManager.Instance.GetParameters(serviceName, instanceName)[paramName].ToString();
        }

        public object executeCommand(string buffer)
        {
            // The service and instance header goes before the buffer and the closing tag after it,
            // so the buffer ends up inside the COMMAND element.
            return Sys.Application.Instance.Command(nodeName, subsystem, "Core.SERVICECALL", (this.ServiceInstanceCommand() + buffer + this.EndCommand()));
        }
        /// <summary>
        /// With service "S", instance "I" and command "Start", this sends
        /// &lt;Service&gt;S&lt;/Service&gt;&lt;Instance&gt;I&lt;/Instance&gt;&lt;COMMAND&gt;&lt;Item
        /// CommandName="Start"/&gt;&lt;/COMMAND&gt;.
        /// </summary>
        public object FormatAndExecuteCommand(string command)
        {
            return this.executeCommand((this.StartItemCommand(command)));
        }
    }

   
}
