/*
 * Builds input and output instance id lists for a node and is marked Obsolete in favour of
 * IOManager. "localhost" reads the configuration component. Any other node name sends a list
 * command to that node's "UMF" service and collects each item's Instance attribute. Unlike
 * IOService, the local lookup lists every row, including rows not marked visible.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Protocol;
using ManagedFramework.Sys;
using ManagedFramework.Utility;
using System.Data;
using ManagedFramework.Device.Constants;

namespace ManagedFramework.Device.InputOutput
{
    [Obsolete("Use ManagedFramework.Device.IO.IOManager class instead.")]
    public class IOUtility
    {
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

        /// <summary>
        /// Returns an empty list when the component is absent. Otherwise it returns one entry per
        /// row, in table order, with no filtering or sorting.
        /// </summary>
        private static List<string> localNode(string ComponentName)
        {
            List<string> lstAlias = new List<string>();
            DataTable dtIO;

            if (ConfigurationManager.Instance.GetComponent(ComponentName) != null)
                dtIO = ConfigurationManager.Instance.GetComponent(ComponentName);
            else return lstAlias;

            foreach (DataRow rItem in dtIO.Rows)
            {
                string sAlias = (rItem["Instance"]).ToString();
                lstAlias.Add(sAlias);

            }
            return lstAlias;
        }

        /// <summary>
        /// Network and execution errors are logged and give an empty list; exceptions while parsing
        /// the reply reach the caller.
        /// </summary>
        private static List<string> remoteNode(string NodeName, string CommandName, string ItemName)
        {
            List<string> lstAlias = new List<string>();
            string result = Application.Instance.Command(NodeName, "UMF", CommandName);

            switch (ReplyParser.Instance.Error(result))
            {
                case ReplyParser.ErrorType.None:
                    // Wrapping in a root element lets several sibling items parse as one document.
                    // The loop stops once no further element named ItemName is found.
                    string xmldata = "<root>" + result + "</root>";
                    Xml xml = new Xml();
                    XmlReader reader = xml.CreateStringReader(xmldata);
                    reader.ReadToFollowing(ItemName);
                    while (reader.Name == ItemName)
                    {
                        lstAlias.Add(reader.GetAttribute(XmlFieldNames.Instance));
                        reader.ReadToFollowing(ItemName);
                    }
                    xml.Close();
                    break;

                case ReplyParser.ErrorType.Network:
                    Log.LogFile.StoreMessage(ConnectionManager.Instance.GetClient(NodeName, "UMF").ErrorMessage, Log.DebugLVL.Error);
                    break;

                case ReplyParser.ErrorType.Execution:
                    Log.LogFile.StoreMessage(ReplyParser.Instance.GetData(result), Log.DebugLVL.Error);
                    break;
            }

            return lstAlias;
        }
    }
}
