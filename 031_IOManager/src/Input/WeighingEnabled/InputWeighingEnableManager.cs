/*
 * Decides whether weighing may go ahead on a scale by checking every configured input for that
 * scale, either a local IO input or a remote photocell terminal polled over TCP. Remote clients
 * live in static dictionaries keyed by configuration instance: StartRemoteConnections fills them
 * from the remote photocell list and connects each one, _Send reuses or reopens a client per
 * query, and StopRemoteConnections closes and empties them. SendCommand runs one query at a time
 * under a shared lock. A per-instance failure flag makes the next query drop and reopen that
 * client.
 */
namespace IO_Manager.Input.WeighingEnabled
{
    using IO_Manager.Input.WeighingEnabled.Configuration;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    public class InputWeighingEnableManager
    {
        /// <summary>
        /// Shared lock taken in SendCommand, so only one request and reply exchange is in progress
        /// across all terminals.
        /// </summary>
        private static readonly object pSyncObject = new object();
        /// <summary>
        /// Per instance, true after a connect or send threw; _Send reads it to force a fresh
        /// client.
        /// </summary>
        private static Dictionary<string, bool> pItemsConnectedException;
        /// <summary>
        /// Per instance TCP client, null until Connect creates one for that instance.
        /// </summary>
        private static Dictionary<string, TcpClient> pItems;

        /// <summary>
        /// Returns false at the first item whose input reads active; returns true when the
        /// configuration manager is not initialized, when no items are found, or when none is
        /// active. Example: a local input that is off, then a remote item answering "1", gives
        /// false.
        /// </summary>
        public static bool WeighingEnabled(string scaleName)
        {
            if (InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.Initialized)
            {
                var items = InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.SelectByScaleAlias(scaleName);
                if (items == null)
                    return true;

                foreach (var item in items)
                {
                    // The flag is nullable; null is handled like false, so the local IO input is
                    // read.
                    if (item.RemotePhotocellEnable != null && item.RemotePhotocellEnable.Value)
                    {
                        // GetRemoteInput also returns true when the terminal gave no answer, so an
                        // unreachable terminal blocks weighing.
                        if (GetRemoteInput(item))
                            return false;
                    }
                    else if (ManagedFramework.Device.IO.IOManager.GetInput(item.InputNumber))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike WeighingEnabled, this does not check that the configuration manager is
        /// initialized.
        /// </summary>
        public static bool ExistConfiguration(string scaleName)
        {
            bool exist = false;

            var items = InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.SelectByScaleAlias(scaleName);
            if (items != null)
                exist = items.Any();

            return exist;
        }

        #region Remote photocell

        private static bool initRemoteConnections()
        {
            try
            {
                if (!(pItems is null))
                    pItems.Clear();

                if (!(pItemsConnectedException is null))
                    pItemsConnectedException.Clear();

                if (InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.Initialized)
                {
                    var items = InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.RemotePhotocellList();

                    // With no remote photocells the dictionaries stay cleared or null, so
                    // StartRemoteConnections connects nothing.
                    if (items is null || items.Count <= 0)
                        return true;

                    pItems = new Dictionary<string, TcpClient>();
                    pItemsConnectedException = new Dictionary<string, bool>();

                    foreach (var item in items)
                    {
                        pItems.Add(item.Instance, null);
                        pItemsConnectedException.Add(item.Instance, false);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex, $"Remote photocell initialization error");
                return false;
            }
        }

        public static void StartRemoteConnections()
        {
            initRemoteConnections();

            if (!(pItems is null))
            {
                // Keys are copied first because Connect assigns pItems entries while the loop
                // runs; each connect is synchronous, costing at least 200 ms per terminal.
                var items = pItems.Keys.ToList();
                foreach (var item in items)
                {
                    Connect(item);
                }
            }
        }

        /// <summary>
        /// Builds the endpoint from the instance's configuration, replaces that instance's client
        /// with a new one using 2000 ms timeouts and keep-alive, connects, waits 200 ms and reports
        /// Connected. A parse error or refused connection sets the failure flag and returns false.
        /// </summary>
        private static bool Connect(string item)
        {
            try
            {
                var current = InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.SelectByInstance(item);

                if (current is null)
                    return false;

                IPAddress ip = IPAddress.Parse(current.RemoteTerminalIp);
                // The port is nullable; reading Value when it is unset throws into the catch.
                IPEndPoint remoteEP = new IPEndPoint(ip, current.RemoteTerminalPort.Value);

                pItems[item] = new TcpClient();

                pItems[item].ReceiveTimeout = 2000;
                pItems[item].SendTimeout = 2000;

                pItems[item].Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                pItems[item].Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, true);

                pItems[item].Connect(remoteEP);

                Thread.Sleep(200);

                return pItems[item].Client.Connected;
            }
            catch (Exception ex)
            {
                if (!(pItemsConnectedException is null))
                {
                    if (pItemsConnectedException.ContainsKey(item))
                        pItemsConnectedException[item] = true;
                }

                Log.LogFile.ShowError(ex, $"Remote photocell '{item}' connection error");
                return false;
            }
        }

        /// <summary>
        /// After this, _Send throws on the cleared dictionaries for every instance and returns
        /// null, so remote items block weighing until StartRemoteConnections runs again.
        /// </summary>
        public static void StopRemoteConnections()
        {
            try
            {
                if (!(pItems is null))
                {
                    foreach (var client in pItems)
                    {
                        if (!(client.Value is null) && !(client.Value.Client is null))
                        {
                            if (client.Value.Client.Connected)
                                client.Value.Close();
                        }
                    }

                    pItems.Clear();
                }

                if (!(pItemsConnectedException is null))
                    pItemsConnectedException.Clear();
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex, $"Remote photocell disconnection error");
            }
        }

        /// <summary>
        /// For InputNumber "3" the command is "TI3\r". A reply of "1" or no reply at all counts as
        /// active; any other reply counts as inactive. An empty input number returns false without
        /// a query.
        /// </summary>
        private static bool GetRemoteInput(InputEnableWeighingCfg item)
        {
            if (string.IsNullOrEmpty(item.InputNumber))
                return false;

            string response = SendCommand($"TI{item.InputNumber}\r", item);
            if (string.IsNullOrEmpty(response) || response == "1")
                return true;

            return false;
        }

        /// <summary>
        /// Removes CR and LF and upper-cases the reply; a null reply becomes an empty string.
        /// </summary>
        private static string SendCommand(string command, InputEnableWeighingCfg item)
        {
            string _result;

            lock (pSyncObject)
            {
                string _response = _Send(command, item.Instance);

                _result = string.IsNullOrEmpty(_response) ? string.Empty : _response.Replace("\r", "").Replace("\n", "").ToUpper();
            }

            return _result;
        }

        private static string _Send(string strRequest, string item)
        {
            StringBuilder _bsResponse = new StringBuilder();

            try
            {
                // Once a client has thrown on connect or send, the next query closes it, clears
                // its flag and connects again. The indexer throws for an instance not set up at
                // start, which the catch turns into a null result.
                if (pItemsConnectedException[item])
                {
                    pItemsConnectedException[item] = false;
                    pItems[item]?.Close();
                    pItems[item] = null;
                }

                // Connect's result is not checked: if it created a client but failed to connect,
                // GetStream throws below and the catch returns null.
                if (pItems[item] == null || pItems[item].Client == null || !pItems[item].Client.Connected)
                    Connect(item);

                if (pItems[item] == null)
                    throw new Exception($"'{item}' remote photocell client is null");

                // Get a client stream for reading and writing.
                NetworkStream stream = pItems[item].GetStream();

                // Translate the passed message into UTF-8 and store it as a Byte array.
                Byte[] data = System.Text.Encoding.UTF8.GetBytes(strRequest);

                // Send the message to the connected TcpServer. 
                stream.Write(data, 0, data.Length);

                // Receive the TcpServer.response. 
                data = new Byte[2048];

                int read;

                // Keeps reading while more bytes are buffered after a 50 ms pause; each Read
                // blocks up to the 2000 ms receive timeout and throws on timeout.
                do
                {
                    read = stream.Read(data, 0, data.Length);
                    _bsResponse.Append(System.Text.Encoding.UTF8.GetString(data, 0, read));
                    Thread.Sleep(50);
                }
                while (stream.DataAvailable);
            }
            catch (Exception ex)
            {
                // Flagging the instance makes the next query close and recreate its client rather
                // than reuse a broken one.
                if (!(pItemsConnectedException is null))
                {
                    if (pItemsConnectedException.ContainsKey(item))
                        pItemsConnectedException[item] = true;
                }

                Log.LogFile.ShowError(ex, $"Remote photocell terminal '{item}' not reachable");
                return null;
            }

            return _bsResponse.ToString();
        }

        #endregion
    }
}
