/*
 * Older per-node access to digital inputs and outputs, marked Obsolete in favour of IOManager.
 * Each method sends one command to the given node's "UMF" service and checks the reply. Unlike
 * IOManager, errors are logged and never thrown, so reads return false on failure and writes
 * simply return. It also subscribes a caller's handler to a node's input-edge event and parses
 * such events into id text, number and state.
 */
using System;
using ManagedFramework.Device.Constants;
using ManagedFramework.Protocol;
using ManagedFramework.Sys;

namespace ManagedFramework.Device.InputOutput
{
    [Obsolete("Use ManagedFramework.Device.IO.IOManager class instead.")]
    public sealed class IOSlot
    {
        static private IOSlot _instance;

        private IOSlot()
        { }

        /// <summary>
        /// Runs once before first use, so Instance is set whenever it is read.
        /// </summary>
        static IOSlot()
        {
            _instance = new IOSlot();
        }

        public static IOSlot Instance
        {
            get { return IOSlot._instance; }
        }

        /// <summary>
        /// Returns false without a command for an empty node or a negative input. Otherwise it
        /// returns true only when the reply has no error and its data is exactly "true".
        /// </summary>
        public bool GetInput(string node, int input)
        {
            if (string.IsNullOrEmpty(node))
                return false;
            if (input < 0)
                return false;

            string respond = Application.Instance.Command(node, "UMF", DevFuncNames.GetInput, "<" + DevXmlFieldNames.In + ">" + input.ToString() + "</" + DevXmlFieldNames.In + ">");

            switch (ReplyParser.Instance.Error(respond))
            {
                case ReplyParser.ErrorType.Network:
                    // Network error text comes from the node's connection client and execution
                    // error text from the reply data. Both are logged, and the method returns
                    // false.
                    Log.LogFile.StoreMessage("Get input " + node + " " + input.ToString() + ConnectionManager.Instance.GetClient(node, "UMF").ErrorMessage, Log.DebugLVL.Error);
                    break;
                case ReplyParser.ErrorType.Execution:
                    Log.LogFile.StoreMessage("Get input " + node + " " + input.ToString() + ReplyParser.Instance.GetData(respond), Log.DebugLVL.Error);
                    break;
                case ReplyParser.ErrorType.None:
                    if (ReplyParser.Instance.GetData(respond) == "true")
                        return true;
                    break;
            }

            return false;
        }

        /// <summary>
        /// Unlike GetInput, node and output number are not checked before the command is sent.
        /// </summary>
        public bool GetOutput(string node, int output)
        {
            string respond = Application.Instance.Command(node, "UMF", DevFuncNames.GetOutput,
                                                                        "<" + DevXmlFieldNames.Out + ">" + output.ToString() + "</" + DevXmlFieldNames.Out + ">");

            switch (ReplyParser.Instance.Error(respond))
            {
                case ReplyParser.ErrorType.Network:
                    Log.LogFile.StoreMessage("Get output " + node + " " + output.ToString() + ConnectionManager.Instance.GetClient(node, "UMF").ErrorMessage, Log.DebugLVL.Error);
                    break;
                case ReplyParser.ErrorType.Execution:
                    Log.LogFile.StoreMessage("Get ouput " + node + " " + output.ToString() + ReplyParser.Instance.GetData(respond), Log.DebugLVL.Error);
                    break;
                case ReplyParser.ErrorType.None:
                    if (ReplyParser.Instance.GetData(respond) == "true")
                        return true;
                    break;
            }

            return false;
        }

        /// <summary>
        /// True sends the set command and false the reset command. A failure is only logged, so the
        /// caller gets no result telling whether the output changed.
        /// </summary>
        public void SetOutput(string node, int output, bool state)
        {
            string respond;

            if (state)
                respond = Application.Instance.Command(node, "UMF", DevFuncNames.SetOutput, "<" + DevXmlFieldNames.Out + ">" + output.ToString() + "</" + DevXmlFieldNames.Out + ">");
            else
                respond = Application.Instance.Command(node, "UMF", DevFuncNames.ResetOutput, "<" + DevXmlFieldNames.Out + ">" + output.ToString() + "</" + DevXmlFieldNames.Out + ">");

            switch (ReplyParser.Instance.Error(respond))
            {
                case ReplyParser.ErrorType.Network:
                    Log.LogFile.StoreMessage("Set output " + node + " " + output.ToString() + " " + state.ToString() + ConnectionManager.Instance.GetClient(node, "UMF").ErrorMessage, Log.DebugLVL.Error);
                    break;
                case ReplyParser.ErrorType.Execution:
                    Log.LogFile.StoreMessage("Set output " + node + " " + output.ToString() + " " + state.ToString() + ReplyParser.Instance.GetData(respond), Log.DebugLVL.Error);
                    break;
            }
        }

        /// <summary>
        /// Sends the output number and the time in milliseconds in the timer command. Errors are
        /// logged with node, output and time.
        /// </summary>
        public void SetOutputTimer(string node, int output, int time_millisec)
        {
            string respond = Application.Instance.Command(node, "UMF", DevFuncNames.SetOutputTimer, "<" + DevXmlFieldNames.Out + ">" + output.ToString() + "</" + DevXmlFieldNames.Out + ">" +
                                                                                                        "<" + DevXmlFieldNames.Time + ">" + time_millisec.ToString() + "</" + DevXmlFieldNames.Time + ">");

            switch (ReplyParser.Instance.Error(respond))
            {
                case ReplyParser.ErrorType.Network:
                    Log.LogFile.StoreMessage("Set output " + node + " " + output.ToString() + " " + time_millisec.ToString() + ConnectionManager.Instance.GetClient(node, "UMF").ErrorMessage, Log.DebugLVL.Error);
                    break;
                case ReplyParser.ErrorType.Execution:
                    Log.LogFile.StoreMessage("Set output " + node + " " + output.ToString() + " " + time_millisec.ToString() + ReplyParser.Instance.GetData(respond), Log.DebugLVL.Error);
                    break;
            }
        }

        /// <summary>
        /// Subscribes the handler to the node's InputEdge event. Returns false when the subscribe
        /// reply reports a network or execution error.
        /// </summary>
        public bool SubscribeInputEdge(string node, EventHandler<ObjectEventArgs> eventHandler)
        {
            return CheckEventReply(EventExecutive.Instance.Subscribe(node, "UMF", DevEventNames.InputEdge, eventHandler), node);
        }

        /// <summary>
        /// Returns true for every error type other than Network and Execution, including None.
        /// </summary>
        private bool CheckEventReply(string reply, string node)
        {
            switch (ReplyParser.Instance.Error(reply))
            {
                case ReplyParser.ErrorType.Network:
                    Log.LogFile.StoreMessage(ConnectionManager.Instance.GetClient(node, "UMF").ErrorMessage, Log.DebugLVL.Error);
                    return false;
                case ReplyParser.ErrorType.Execution:
                    Log.LogFile.StoreMessage(ReplyParser.Instance.GetData(reply), Log.DebugLVL.Error);
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Parses an InputEdge event argument: the first In element's content is the input id, and
        /// the next element's content is its state. Returns true only when all three values were
        /// parsed. Each ref is assigned as soon as it is read, so after a failure the refs may hold
        /// part of the result.
        /// </summary>
        public static bool ParseInputEvent(ObjectEventArgs eventArgs, ref string pInputStr, ref int pInputNr, ref bool pInputState)
        {
            bool parsed = false;
            string arg = Convert.ToString(eventArgs.Argument);
            arg = "<root>" + arg + "</root>";
            ManagedFramework.Utility.Xml xml = null;
            System.Xml.XmlReader reader = null;
            try
            {
                xml = new ManagedFramework.Utility.Xml();
                reader = xml.CreateStringReader(arg);
                reader.ReadToFollowing(DevXmlFieldNames.In);
                string avalue = reader.ReadElementContentAsString();
                pInputStr = avalue;  // Pridano kvuli nepovolenym cislum v IO s HW
                // pInputStr is set before the numeric conversion, so text that is not an Int32
                // still reaches the caller even though the method then returns false.
                pInputNr = Convert.ToInt32(avalue.ToLower());
                string elevalue = reader.ReadElementContentAsString();
                pInputState = Convert.ToBoolean(elevalue);
                parsed = true;
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
            }
            finally
            {
                // Reader and helper are closed whether parsing succeeded or not; the null checks
                // cover a failure while creating them.
                if (reader != null)
                    reader.Close();
                if (xml != null)
                    xml.Close();
            }
            return parsed;
        }
        
    }
}
