/*
 * Publishes the input and output instance ids as two device services and builds those id lists for
 * a given node. A static constructor creates each singleton once. Start on the outer singleton
 * registers the input service and then the output service with DeviceServiceManager. Local
 * requests are answered from the configuration component, keeping only rows marked visible. Remote
 * requests send a list command to the node's "UMF" service and read the Instance attribute of each
 * returned item.
 */
using System.Collections.Generic;
using System.Xml;
using ManagedFramework.Device.Constants;
using ManagedFramework.Protocol;
using ManagedFramework.Sys;
using ManagedFramework.Utility;
using System.Data;

namespace ManagedFramework.Device.InputOutput
{
    public sealed class IOService
    {
        private static IOService _instance;
        private IOService()
        { }

        /// <summary>
        /// The static constructor runs once before the first use of Instance, so Instance is set
        /// whenever it is read.
        /// </summary>
        static IOService()
        {
            _instance = new IOService();
        }

        public static IOService Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Device service for input ids; its alias lists come from InputList for the local or the
        /// named node.
        /// </summary>
        public class InputService : ADeviceService
        {
            private static InputService _instance;

            private InputService()
            { }

            static InputService()
            {
                _instance = new InputService();
            }

            public static InputService Instance
            {
                get
                {
                    return _instance;
                }
            }

            public override string Name { get { return "Input"; } }

            public override List<string> GetLocalAliasList()
            {
                return InputList("localhost");
            }

            public override List<string> GetRemoteNativeServiceAlias(string nodeName)
            {
                return InputList(nodeName);
            }

            /// <summary>
            /// Registers this singleton with DeviceServiceManager; IOService.Start calls it.
            /// </summary>
            public void Start()
            {
                DeviceServiceManager.Instance.AddService(_instance);
            }
        }

        /// <summary>
        /// Device service for output ids, built the same way as InputService but backed by
        /// OutputList.
        /// </summary>
        public class OutputService : ADeviceService
        {
            private static OutputService _instance;

            private OutputService()
            { }

            static OutputService()
            {
                _instance = new OutputService();
            }

            public static OutputService Instance
            {
                get
                {
                    return _instance;
                }
            }

            public override string Name { get { return "Output"; } }

            public override List<string> GetLocalAliasList()
            {
                return OutputList("localhost");
            }

            public override List<string> GetRemoteNativeServiceAlias(string nodeName)
            {
                return OutputList(nodeName);
            }

            public void Start()
            {
                DeviceServiceManager.Instance.AddService(_instance);
            }
        }

        /// <summary>
        /// Only the exact text "localhost" selects the configuration lookup; any other name is
        /// queried through a "UMF" command.
        /// </summary>
        public static List<string> OutputList(string NodeName)
        {
            if (NodeName == "localhost")
                return localNode("CbIOManager.Output");
            else
                return remoteNode(NodeName, DevFuncNames.GetOutputList, "OUT");
        }

        public static List<string> InputList(string NodeName)
        {
            if (NodeName == "localhost")
                return localNode("CbIOManager.Input");
            else
                return remoteNode(NodeName, DevFuncNames.GetInputList, "IN");
        }

        private static List<string> localNode(string ComponentName)
        {
            List<string> lstAlias = new List<string>();
            DataTable dtIO;

            // A missing component gives an empty list rather than an error. GetComponent is called
            // once for the check and again for the table.
            if (ConfigurationSystem.ConfigurationManager.Instance.GetComponent(ComponentName) != null)
                dtIO = ConfigurationSystem.ConfigurationManager.Instance.GetComponent(ComponentName);
            else return lstAlias;

            foreach (DataRow rItem in dtIO.Rows)
            {
                // Only rows whose Visible column is true are listed. The cast throws if the column
                // holds DBNull or is not a bool.
                if ((bool)rItem["Visible"])
                {
                    string sAlias = (rItem["Instance"]).ToString();
                    lstAlias.Add(sAlias);
                }
            }

            return lstAlias;
        }

        private static List<string> remoteNode(string NodeName, string CommandName, string ItemName)
        {
            List<string> lstAlias = new List<string>();
            string result = Application.Instance.Command(NodeName, "UMF", CommandName);

            switch (ReplyParser.Instance.Error(result))
            {
                case ReplyParser.ErrorType.None:
                    // Wrapping in a root element lets several sibling items parse as one document.
                    // Parsing exceptions are not caught in this method and reach the caller.
                    string xmldata = "<root>" + result + "</root>";
                    Xml xml = new Xml();
                    XmlReader reader = xml.CreateStringReader(xmldata);
                    // The element-name match is case-sensitive, so the reply must use exactly the
                    // "IN" or "OUT" name that was passed.
                    reader.ReadToFollowing(ItemName);
                    while (reader.Name == ItemName)
                    {
                        lstAlias.Add(reader.GetAttribute(XmlFieldNames.Instance));
                        reader.ReadToFollowing(ItemName);
                    }
                    xml.Close();
                    break;

                // On a network or execution error the message is logged and the empty list is
                // returned.
                case ReplyParser.ErrorType.Network:
                    Log.LogFile.StoreMessage(ConnectionManager.Instance.GetClient(NodeName, "UMF").ErrorMessage, Log.DebugLVL.Error);
                    break;

                case ReplyParser.ErrorType.Execution:
                    Log.LogFile.StoreMessage(ReplyParser.Instance.GetData(result), Log.DebugLVL.Error);
                    break;
            }

            return lstAlias;
        }

        /// <summary>
        /// Registers the input service first, then the output service.
        /// </summary>
        public void Start()
        {
            InputService.Instance.Start();
            OutputService.Instance.Start();
        }
    }
}
