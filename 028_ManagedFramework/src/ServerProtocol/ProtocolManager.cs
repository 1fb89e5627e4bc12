using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using ManagedFramework.ClientServer;
using ManagedFramework.Command;
using ManagedFramework.Sys;
using ManagedFramework.Utility;

namespace ManagedFramework.ServerProtocol
{
    /// <summary>
    /// Serves the requests of one peer (ClientProtocol): a Command runs the command of that name in
    /// CommandList (an IParameterCommand&lt;string&gt; gets the "&lt;Data&gt;..&lt;/Data&gt;" element),
    /// Subscribe/UnSubscribe register the peer for one of this server's events at the port it names,
    /// an Event raises the local event subscribed to under that name. Every request is answered with
    /// "&lt;ResultOperation&gt;&lt;Ok&gt;result&lt;/Ok&gt;&lt;/ResultOperation&gt;", or with the error of an
    /// MFException ("&lt;ResultOperation&gt;&lt;Error&gt;..&lt;/Error&gt;&lt;/ResultOperation&gt;").
    /// </summary>
    internal class ProtocolManager : IProtocolManager
    {
        private readonly string ipAddress;
        private readonly int remotePort;
        private readonly string subsystem;

        public ProtocolManager(string ipAddress, int port, int remotePort)
        {
            this.ipAddress = ipAddress;
            this.remotePort = remotePort;
            subsystem = port == TcpIp.Port.Instance["DBSERVER"] ? "DBSERVER" : "MF";
        }

        /// <summary>
        /// A request that is no XML, or of no kind served here, is answered at once; any other is
        /// left to Process (empty answer).
        /// </summary>
        public string Parse(string dataReceived)
        {
            try
            {
                string kind = XElement.Parse(dataReceived).Name.LocalName;
                if (kind == "Command" || kind == "Subscribe" || kind == "UnSubscribe" || kind == "Event")
                    return string.Empty;
                return Reply(new MFException(ExceptionCategory.CommandProcess, ExceptionDetail.CommandNotFound, kind));
            }
            catch (XmlException e)
            {
                return Reply(new MFException(ExceptionCategory.XmlParser, ExceptionDetail.XmlNotValid, e.Message));
            }
        }

        public string Process(string dataReceived)
        {
            try
            {
                XElement request = XElement.Parse(dataReceived);
                string name = (string)request.Element("Name");
                XElement data = request.Element("Data");
                string result = string.Empty;
                switch (request.Name.LocalName)
                {
                    case "Command":
                        IExecuteCommands command = CommandList.Instance[name];
                        if (command == null)
                            throw new MFException(ExceptionCategory.Command, ExceptionDetail.CommandNotFound, name);
                        IParameterCommand<string> parameterCommand = command as IParameterCommand<string>;
                        result = data != null && parameterCommand != null
                            ? parameterCommand.Execute(ipAddress, data.ToString(SaveOptions.DisableFormatting))
                            : command.Execute(ipAddress);
                        break;
                    case "Subscribe":
                        EventManager.Instance.Register(EventName(name), ipAddress, (int)data.Element("Port"), remotePort);
                        break;
                    case "UnSubscribe":
                        EventManager.Instance.Unregister(EventName(name), ipAddress, (int)data.Element("Port"), remotePort);
                        break;
                    case "Event":
                        string fullName = EventManager.Instance.CompleteEventName(ipAddress, name);
                        DataEvent dataEvent = EventManager.Instance.GetEvent(fullName);
                        if (dataEvent != null)
                        {
                            dataEvent.Argument = new ObjectEventArgs(ipAddress, Naming.Instance.GetNodeName(fullName),
                                data == null ? null : string.Concat(data.Nodes().Select(n => n.ToString(SaveOptions.DisableFormatting)).ToArray()));
                            dataEvent.OnDataModified();
                        }
                        break;
                }
                return "<ResultOperation><Ok>" + result + "</Ok></ResultOperation>";
            }
            catch (Except.Base e)
            {
                return Reply(e);
            }
            catch (Exception e)
            {
                return Reply(new MFException(ExceptionCategory.CommandProcess, ExceptionDetail.Generic, e.Message) { StackTrace = e.StackTrace });
            }
        }

        /// <summary>
        /// The name under which this server's event is signalled: "localhost.MF.Plugin.Event" for
        /// the subscribed "Plugin.Event".
        /// </summary>
        private string EventName(string name)
        {
            return EventManager.Instance.CompleteEventName("localhost", subsystem + "." + name);
        }

        private static string Reply(Except.Base error)
        {
            return "<ResultOperation>" + error.XmlError + "</ResultOperation>";
        }
    }
}
