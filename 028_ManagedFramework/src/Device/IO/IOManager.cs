/*
 * Reads and drives the digital inputs and outputs of the local node. It sends commands to the
 * "UMF" service on localhost, parses the XML replies, and lists the configured input and output
 * instance ids from the configuration manager. Getters and setters check that the id is an
 * integer, send one command, and pass the reply to checkResponse, which turns network and
 * execution errors into SystemException. All StatusChanged subscribers share one remote InputEdge
 * subscription, made when the first handler is added and released when the last one is removed.
 * OnInputEdge parses each edge and forwards it to the attached handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Globalization;
using ManagedFramework.Device.Constants;
using ManagedFramework.Protocol;
using ManagedFramework.Sys;
using ManagedFramework.Utility;

namespace ManagedFramework.Device.IO
{
    public static class IOManager
    {
        /// <summary>
        /// Handler signature for StatusChanged: receives the input id text read from the edge event
        /// and its parsed new state.
        /// </summary>
        public delegate void StatusChangedHandler(string ID, bool Status);

        /// <summary>
        /// Configuration component names whose instance names are the input and output ids; the
        /// list methods and their nullable variants all read from these.
        /// </summary>
        private const string pInputComponent = "CbIOManager.Input";
        private const string pOutputComponent = "CbIOManager.Output";
        /// <summary>
        /// Node name used for every command and for looking up the connection client when an error
        /// message is built.
        /// </summary>
        private const string pLocalHost = "localhost";

        /// <summary>
        /// Backing delegate for StatusChanged. The registration helpers use its null check to tell
        /// whether any handler is attached, and it is changed only in the accessors below.
        /// </summary>
        private static event StatusChangedHandler pStatusChanged;
        public static event StatusChangedHandler StatusChanged
        {
            add
            {
                // Registration runs before the handler is added, so inputEdgeReg still sees the
                // state before this subscriber and subscribes remotely only for the first one.
                inputEdgeReg();
                pStatusChanged += value;
            }
            remove
            {
                pStatusChanged -= value;
                // Unregistration runs after removal, so the remote subscription is released only
                // when no handler is left. Removing a handler while the list is already empty also
                // reaches the unsubscribe call.
                inputEdgeUnreg();
            }
        }

        /// <summary>
        /// Runs for each remote InputEdge event. The argument is wrapped in a root element so its
        /// sibling elements form one XML document. The first In element's content is read as the
        /// id, and the element right after it as the state.
        /// </summary>
        private static void OnInputEdge(object sender, ObjectEventArgs args)
        {
            using (Xml xml = new Xml())
            {
                using (XmlReader reader = xml.CreateStringReader("<root>" + Convert.ToString(args.Argument) + "</root>"))
                {
                    try
                    {                        
                        reader.ReadToFollowing(DevXmlFieldNames.In);
                        string Id = reader.ReadElementContentAsString();
                        // Convert.ToBoolean accepts "true" or "false" in any letter case. Any
                        // other text throws and is logged below, and then no handler is called.
                        bool State = Convert.ToBoolean(reader.ReadElementContentAsString());                        
                       
                        if(pStatusChanged != null)
                        { pStatusChanged(Id,State); }
                    }
                    catch (Exception e)
                    {
                        Log.LogFile.StoreError(e);
                    }
                }
            }
        }        

        /// <summary>
        /// Opens the remote InputEdge subscription on localhost. Failures are logged, not thrown,
        /// so the handler is still added when the subscription fails.
        /// </summary>
        private static void inputEdgeReg()
        {
            // A non-null delegate means a handler is already attached and registration has already
            // been attempted.
            if (pStatusChanged != null)
                return;

            string result = EventExecutive.Instance.Subscribe("localhost", "UMF", "CbIOManager.InputEdge", OnInputEdge);

            // Network error text comes from the localhost connection client; execution error text
            // comes from the data part of the reply.
            switch (ReplyParser.Instance.Error(result))
            {
                case ReplyParser.ErrorType.None:
                    return;
                case ReplyParser.ErrorType.Network:
                    string netError = string.Format("IOManager - InputEdge event registration error\n{0}", ConnectionManager.Instance.GetClient(pLocalHost, "UMF").ErrorMessage);
                    Log.LogFile.StoreMessage(netError, Log.DebugLVL.Error);
                    return;
                case ReplyParser.ErrorType.Execution:
                    string execError = string.Format("IOManager - InputEdge event registration error\n{0}", ReplyParser.Instance.GetData(result));
                    Log.LogFile.StoreMessage(execError, Log.DebugLVL.Error);
                    return;
            }
        }

        /// <summary>
        /// Counterpart of inputEdgeReg, called after a handler is removed. Failures are logged in
        /// the same way.
        /// </summary>
        private static void inputEdgeUnreg()
        {
            // Handlers remain, so the shared subscription is kept.
            if (pStatusChanged != null)
                return;

            string result = EventExecutive.Instance.Unsubscribe("localhost", "UMF", "CbIOManager.InputEdge", OnInputEdge);

            switch (ReplyParser.Instance.Error(result))
            {
                case ReplyParser.ErrorType.None:
                    return;
                case ReplyParser.ErrorType.Network:
                    string netError = string.Format("IOManager - InputEdge event registration error\n{0}", ConnectionManager.Instance.GetClient(pLocalHost, "UMF").ErrorMessage);
                    Log.LogFile.StoreMessage(netError, Log.DebugLVL.Error);
                    return;
                case ReplyParser.ErrorType.Execution:
                    string execError = string.Format("IOManager - InputEdge event registration error\n{0}", ReplyParser.Instance.GetData(result));
                    Log.LogFile.StoreMessage(execError, Log.DebugLVL.Error);
                    return;
            }
        }

        public static bool TestMode { get; set; }

        /// <summary>Gets output identification list.</summary>
        /// <returns>A list with string elements representing output identifications.</returns>
        public static List<string> OutputList()
        {
            // Ids are sorted as integers, not strings: the names "10", "2", "1" come out as "1",
            // "2", "10". A name that is not an integer makes Convert.ToInt32 throw FormatException
            // when ToList runs the ordering.
            List<string> outputList = ConfigurationSystem.ConfigurationManager.Instance.GetInstanceNameList(pOutputComponent);
            outputList = outputList.OrderBy(i => Convert.ToInt32(i)).ToList();

            return outputList;
        }

        /// <summary>Gets nullable output identification list.</summary>
        /// <returns>A list with string elements representing nullable output identifications.</returns>
        public static List<string> OutputNullableList()
        {
            List<string> nullableOutputList = ConfigurationSystem.ConfigurationManager.Instance.GetInstanceNameList(pOutputComponent);
            nullableOutputList = nullableOutputList.OrderBy(i => Convert.ToInt32(i)).ToList();
            // The empty entry is inserted after sorting. It stays at index 0 and never reaches
            // Convert.ToInt32, which would throw on an empty string.
            nullableOutputList.Insert(0, string.Empty);

            return nullableOutputList;
        }

        /// <summary>Gets input identification list.</summary>
        /// <returns>A list with string elements representing input identifications.</returns>
        public static List<string> InputList()
        {
            List<string> inputList = ConfigurationSystem.ConfigurationManager.Instance.GetInstanceNameList(pInputComponent);
            // Input "0" is dropped before sorting, so it appears in neither input list.
            // List.Remove drops only the first matching entry.
            inputList.Remove("0"); // Reserved input !!!
            inputList = inputList.OrderBy(i => Convert.ToInt32(i)).ToList();

            return inputList;
        }

        /// <summary>Gets nullable input identification list.</summary>
        /// <returns>A list with string elements representing nullable input identifications.</returns>
        public static List<string> InputNullableList()
        {            
            // Same filtering and sorting as InputList, followed by an empty entry at index 0 as in
            // OutputNullableList.
            List<string> nullableInputList = ConfigurationSystem.ConfigurationManager.Instance.GetInstanceNameList(pInputComponent);
            nullableInputList.Remove("0"); // Reserved input !!!
            nullableInputList = nullableInputList.OrderBy(i => Convert.ToInt32(i)).ToList();
            nullableInputList.Insert(0, string.Empty);

            return nullableInputList;
        }

        /// <summary>Gets the state of the specified input.</summary>
        /// <param name="InputID">Input identification.</param>
        /// <returns>Input state.</returns>
        public static bool GetInput(string InputID)
        {
            // An id that is null, empty or not an Int32 (for example "A1") returns false without
            // sending a command. Negative text such as "-3" passes this check.
            if(!TryParse(InputID))
                return false;

            string respond = Application.Instance.Command(pLocalHost, "UMF", DevFuncNames.GetInput, "<In>" + InputID + "</In>");
            // Network or execution errors throw SystemException here instead of producing a return
            // value.
            checkResponse(respond, InputID);

            // The comparison is exact and case-sensitive: only the data text "true" gives true.
            return ReplyParser.Instance.GetData(respond) == "true";
        }

        /// <summary>Gets the state of all inputs.</summary>
        /// <returns>A dictionary with bool elements representing input states and string elements representing input identifications.</returns>
        public static Dictionary<string, bool> GetInputs()
        {
            string respond = Application.Instance.Command(pLocalHost, "UMF", DevFuncNames.GetInputListStatus);
            // "ALL" is only the id shown in the exception message if the request fails.
            checkResponse(respond, "ALL");

            // The capacity of 2 is only the initial size; the dictionary grows with the reply.
            Dictionary<string, bool> result = new Dictionary<string, bool>(2);

            using (Xml xml = new Xml())
            {
                using (XmlReader reader = xml.CreateStringReader(respond))
                {
                    try
                    {                       
                        // Each In element carries the id in its Instance attribute and the state
                        // in its Status attribute. ReadToFollowing leaves the reader on the next
                        // In element, or at end of input where Name no longer matches, which ends
                        // the loop.
                        reader.ReadToFollowing(DevXmlFieldNames.In);

                        while (reader.Name == DevXmlFieldNames.In)
                        {
                            string Id = reader.GetAttribute(XmlFieldNames.Instance);
                            bool State = Convert.ToBoolean(reader.GetAttribute(XmlFieldNames.Status));

                            // A repeated id makes Add throw, and an unreadable Status makes
                            // Convert.ToBoolean throw. Either is logged below, and the entries
                            // read so far are returned.
                            result.Add(Id, State);
                            
                            reader.ReadToFollowing(DevXmlFieldNames.In);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.LogFile.StoreError(e);
                    }
                }
            }

            return result;
        }

        /// <summary>Gets the state of the specified output.</summary>
        /// <param name="OutputID">Output identification.</param>
        /// <returns>Output state.</returns>
        public static bool GetOutput(string OutputID)
        {
            // As in GetInput, a non-integer id returns false without a command, and only the exact
            // data "true" gives true.
            if (!TryParse(OutputID))
                return false;

            string respond = Application.Instance.Command(pLocalHost, "UMF", DevFuncNames.GetOutput, "<Out>" + OutputID + "</Out>");
            checkResponse(respond, OutputID);

            return ReplyParser.Instance.GetData(respond) == "true";
        }

        /// <summary>Gets the state of all outputs.</summary>
        /// <returns>A dictionary with bool elements representing output states and string elements representing output identifications.</returns>
        public static Dictionary<string, bool> GetOutputs()
        {
            string respond = Application.Instance.Command(pLocalHost, "UMF", DevFuncNames.GetOutputListStatus);
            checkResponse(respond, "ALL");

            Dictionary<string, bool> result = new Dictionary<string, bool>(2);

            using (Xml xml = new Xml())
            {
                using (XmlReader reader = xml.CreateStringReader(respond))
                {
                    try
                    {
                        // Parsed like GetInputs but over Out elements. A duplicate id or
                        // unreadable status ends the loop and leaves a partial dictionary.
                        reader.ReadToFollowing(DevXmlFieldNames.Out);

                        while (reader.Name == DevXmlFieldNames.Out)
                        {
                            string Id = reader.GetAttribute(XmlFieldNames.Instance);
                            bool State = Convert.ToBoolean(reader.GetAttribute(XmlFieldNames.Status));

                            result.Add(Id, State);

                            reader.ReadToFollowing(DevXmlFieldNames.Out);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.LogFile.StoreError(e);
                    }
                }
            }

            return result;
        }

        /// <summary>Sets the state of the specified output.</summary>
        /// <param name="OutputID">Output identification.</param>
        /// <param name="Status">New output state.</param>
        public static void SetOutput(string OutputID, bool Status)
        {
            // An invalid id is ignored silently: no command is sent and nothing is thrown.
            if (!TryParse(OutputID))
                return;

            // True sends the set command and false the reset command; both carry the id in an Out
            // element.
            string respond = Application.Instance.Command(pLocalHost, "UMF", Status ? DevFuncNames.SetOutput : DevFuncNames.ResetOutput, "<Out>" + OutputID + "</Out>");
            checkResponse(respond, OutputID);
        }

        /// <summary>Sets the state of the specified output for the specified time.</summary>
        /// <param name="OutputID">Output identification.</param>
        /// <param name="TimeInterval">Interval in milliseconds.</param>
        public static void SetOutput(string OutputID, int TimeInterval)
        {
            if (!TryParse(OutputID))
                return;

            // The interval in milliseconds is sent as it is given; zero or negative values are not
            // checked here.
            string respond = Application.Instance.Command(pLocalHost, "UMF", DevFuncNames.SetOutputTimer, "<" + DevXmlFieldNames.Out + ">" + OutputID + "</" + DevXmlFieldNames.Out + ">" +
                                                                                                         "<" + DevXmlFieldNames.Time + ">" + TimeInterval + "</" + DevXmlFieldNames.Time + ">");
            checkResponse(respond, OutputID);
        }

        /// <summary>
        /// Maps a reply's error type to an exception. None returns; Network and Execution throw
        /// SystemException with text such as "[ID: 5] message". The message comes from the
        /// localhost connection client or from the reply data. Any other error type returns without
        /// throwing.
        /// </summary>
        private static void checkResponse(string Response, string ID)
        {
            switch (ReplyParser.Instance.Error(Response))
            {
                case ReplyParser.ErrorType.None:
                    return;
                case ReplyParser.ErrorType.Network:
                    string netError = string.Format("[ID: {0}] {1}", ID, ConnectionManager.Instance.GetClient(pLocalHost, "UMF").ErrorMessage);
                    throw new SystemException(netError);
                case ReplyParser.ErrorType.Execution:
                    string execError = string.Format("[ID: {0}] {1}", ID, ReplyParser.Instance.GetData(Response));
                    throw new SystemException(execError);
            }
        }

        /// <summary>
        /// Writes an analog value to port nPort with a caller-supplied type string. The port is not
        /// validated, unlike the digital methods.
        /// </summary>
        public static bool SetAnalogOutput(int nPort, decimal value, string type)
        {
            // The value is formatted with the invariant culture, so 2.5m is sent as "2.5" whatever
            // the current culture's decimal separator is.
            string strCommandParam = "<Out>" + nPort + "</Out>" + "<Value>" + value.ToString(CultureInfo.InvariantCulture) + "</Value>" + "<Type>" + type + "</Type>";
            string respond = Application.Instance.Command(pLocalHost, "UMF", DevFuncNames.SetAnalogOutput, strCommandParam);
            // Network and execution errors throw here, so the error type read on the next line is
            // one that checkResponse let through.
            checkResponse(respond, nPort.ToString(CultureInfo.InvariantCulture));
            ReplyParser.ErrorType error = ReplyParser.Instance.Error(respond);

            return error != ReplyParser.ErrorType.None;
        }

        /// <summary>
        /// Queries the board in slot nSlot and returns its code parsed as hexadecimal, or -1 when
        /// the reply has no readable Code value. The slot status is written to state in the same
        /// way.
        /// </summary>
        public static int GetBoard(int nSlot, ref int state)
        {
            int boardId = -1;

            string strCommandParam = "<Slot>" + nSlot + "</Slot>"; 
            string respond = Application.Instance.Command(pLocalHost, "UMF", DevFuncNames.GetBoard, strCommandParam);
            checkResponse(respond, nSlot.ToString(CultureInfo.InvariantCulture));

            // Both strings start from the same reply data; each is then cut down to the text
            // between its own tags.
            string id = ReplyParser.Instance.GetData(respond);
            string status = ReplyParser.Instance.GetData(respond);
            if (!string.IsNullOrEmpty(id) && id.IndexOf("<Code>") != -1)
            {
                try
                {
                    const string findStr = "<Code>";
                    // Removes everything up to and including "<Code>", then everything from
                    // "</Code>" on. For data "<Code>1A</Code><Stat>03</Stat>" this leaves "1A",
                    // which TryParse16 turns into 26.
                    id = id.Remove(0, id.IndexOf(findStr) + findStr.Length);
                    // If "</Code>" is missing, IndexOf returns -1 and Remove throws
                    // ArgumentOutOfRangeException. The catch logs it and boardId stays -1.
                    id = id.Remove(id.IndexOf("</Code>"), id.Length - id.IndexOf("</Code>"));
                    TryParse16(id, out boardId);
                }
                catch
                {
                    Log.LogFile.StoreMessage("GetBoard <Code> parsing", Log.DebugLVL.Error);
                }
            }
            // The status is cut from its tags the same way; in the example above, "03" parses to
            // 3. Without "<Stat>", state keeps the caller's value, while text that is not hex sets
            // it to -1.
            if (!string.IsNullOrEmpty(status) && status.IndexOf("<Stat>") != -1)
            {
                try
                {
                    const string findStr = "<Stat>";
                    status = status.Remove(0, status.IndexOf(findStr) + findStr.Length);
                    status = status.Remove(status.IndexOf("</Stat>"), status.Length - status.IndexOf("</Stat>"));
                    TryParse16(status, out state);
                }
                catch
                {
                    Log.LogFile.StoreMessage("GetBoard <Stat> parsing", Log.DebugLVL.Error);
                }
            }

            return boardId;
        }

        /// <summary>
        /// Parses hexadecimal text ("ff" gives 255). On any failure the result is -1 and false is
        /// returned.
        /// </summary>
        private static bool TryParse16(string value, out int result)
        {
            result = -1;

            try
            {
                result = Convert.ToInt32(value, 16);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Decimal Int32 parse used as an id check. Null or empty fails early; overflow or
        /// non-numeric text is caught and returns false.
        /// </summary>
        private static bool TryParse(string value, out int result)
        {
            result = -1;

            if (string.IsNullOrEmpty(value))
                return false;

            try
            {
                result = Convert.ToInt32(value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Validation-only overload; the parsed number is discarded.
        /// </summary>
        private static bool TryParse(string value)
        {
            int result;
            return TryParse(value, out result);
        }
    }
}
