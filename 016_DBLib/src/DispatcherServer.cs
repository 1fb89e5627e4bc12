/*
 * Runs a TCP server on its own thread that accepts connections on the dispatcher port and collects
 * incoming UTF-8 text per remote endpoint until the text ends with the stop character. It then
 * decrypts the request, hands it to request processing and sends back the encrypted JSON reply
 * followed by the stop character. Start launches the listener thread after stopping any earlier
 * one, and that thread posts one asynchronous accept at a time, waiting on a reset event. Each
 * accepted socket keeps re-arming its own receive, so read and send callbacks run on pool threads
 * and share the per-endpoint buffer dictionary.
 */
#region Usings

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DesignPatterns;
using Log;
using Network;
using Newtonsoft.Json;

#endregion

namespace DBLib
{
    internal class DispatcherServer
    {
        #region Fields

        /// <summary>
        /// Set by acceptCallback once a connection is taken, or by Stop, to release the listener
        /// thread so it posts the next accept or rechecks pStarted.
        /// </summary>
        private readonly ManualResetEvent pResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Partial request text keyed by the remote endpoint string (address and port), so chunks
        /// from different connections, even from one address, never mix.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> pBufferStrings = new ConcurrentDictionary<string, string>();
        private Thread pDispatcherThread;
        /// <summary>
        /// Set true on the listener thread and cleared by Stop; both loops and acceptCallback check
        /// it to wind down.
        /// </summary>
        private bool pStarted;

        #endregion
        

        #region Methods

        private void startListening()
        {
            pStarted = true;
            while (pStarted)
            {
                Socket listener = null;
                try
                {
                    // Without an Ethernet link nothing is bound; the loop polls every five seconds
                    // instead.
                    if (!NetInfo.IsEthConnected)
                    {
                        Thread.Sleep(5000);
                        continue;
                    }
                    listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    var localEndPoint = new IPEndPoint(IPAddress.Any, DispatcherConst.DISPATCHER_PORT);
                    listener.Bind(localEndPoint);
                    listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                    listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, true);
                    listener.Listen(100);

                    // Only one accept is outstanding: Reset before BeginAccept, then block until
                    // the callback or Stop sets the event. Leaving the loop, or any exception,
                    // falls through to finally, which closes the listener; the outer loop then
                    // binds a fresh one while still started.
                    while (pStarted)
                    {
                        pResetEvent.Reset();
                        listener.BeginAccept(acceptCallback, listener);
                        pResetEvent.WaitOne();
                    }
                }
                catch (Exception ex)
                {
                    LogFile.ReportError(ex, nameof(DispatcherServer));
                }
                finally
                {
                    if (listener != null)
                    { // forced shutdown
                        if (listener.Connected)
                        {
                            listener.Shutdown(SocketShutdown.Both);
                        }
                        listener.Close();
                    }
                }
            }
        }

        private void acceptCallback(IAsyncResult ar)
        {
            try
            {
                var rcvSocket = (Socket) ar.AsyncState;
                // After Stop the callback returns at once, without EndAccept or signalling.
                if (!pStarted)
                {
                    return;
                }
                // Released before EndAccept so the listener thread can post the next accept while
                // this connection is set up.
                pResetEvent.Set();
                var srvSocket = rcvSocket.EndAccept(ar);
                var state = new StateObject { workSocket = srvSocket };
                srvSocket.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, readCallback, state);
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex, nameof(DispatcherServer));
            }
        }

        private void readCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve the state object and the handler socket from the asynchronous state object.
                var state = (StateObject) ar.AsyncState;
                var srvSocket = state.workSocket;

                var bytesRead = srvSocket.EndReceive(ar);
                // Zero bytes means the peer closed; its remote commands and pending text are
                // dropped and no new receive is posted, ending this connection's cycle.
                if (bytesRead <= 0)
                { // Connection Closed
                    DispatcherManager.Instance.RemoveRemoteCommands(state.ID);
                    pBufferStrings.TryRemove(srvSocket.RemoteEndPoint.ToString(), out _);
                    return;
                }

                var ipAddressString = srvSocket.RemoteEndPoint.ToString();
                pBufferStrings.TryAdd(ipAddressString, string.Empty);
                pBufferStrings[ipAddressString] += Encoding.UTF8.GetString(state.buffer, 0, bytesRead);
                // A request is complete only when the accumulated text ends with STOP_CHAR; e.g.
                // chunks "ab" then "c" plus STOP_CHAR build "abc" plus STOP_CHAR, which is
                // processed, and the buffer is emptied for the next request.
                if (pBufferStrings[ipAddressString][pBufferStrings[ipAddressString].Length - 1] == DispatcherConst.STOP_CHAR)
                {
                    string outputString;
                    var completeString = pBufferStrings[ipAddressString];
                    pBufferStrings[ipAddressString] = string.Empty;
                    var ipRequesting = ((IPEndPoint) srvSocket.RemoteEndPoint).Address.ToString();
                    try
                    {
                        // Replace strips every STOP_CHAR, not just the trailing one, before
                        // decryption.
                        completeString = DispatcherEncryption.DecryptString(completeString.Replace(DispatcherConst.STOP_CHAR.ToString(), ""));
                        outputString = JsonConvert.SerializeObject(
                            DispatcherProcessing.ProcessRequest(completeString, ipRequesting, state.ID),
                            Formatting.None, DispatcherConst.StandardJsonSettings);
                    }
                    catch (Exception ex)
                    {
                        // Decryption or processing failures become an error reply instead of
                        // closing the connection.
                        outputString = JsonConvert.SerializeObject(
                            DispatcherProcessing.ProcessError(null, $"Exception on Serialize-Deserialize: {ex.Message}"),
                            Formatting.None, DispatcherConst.StandardJsonSettings);
                    }
                    // Replies use the same framing as requests: encrypted text with a trailing
                    // STOP_CHAR.
                    outputString = DispatcherEncryption.EncryptString(outputString) + DispatcherConst.STOP_CHAR;
                    Send(srvSocket, outputString);
                }
                // Re-armed after every chunk, complete or not, so the connection keeps reading.
                srvSocket.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, readCallback, state);
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex, nameof(DispatcherServer));
            }
        }

        private void Send(Socket handler, string data)
        {
            try
            {
                byte[] byteData = Encoding.UTF8.GetBytes(data);
                // The send is not awaited; its completion and any error are only seen in
                // SendCallback.
                handler.BeginSend(byteData, 0, byteData.Length, 0, SendCallback, handler);
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex, nameof(DispatcherServer));
            }
        }

        private static void SendCallback(IAsyncResult ar)
        {
            try
            {
                var handler = (Socket)ar.AsyncState;
                handler.EndSend(ar);
            }
            catch (Exception ex)
            {
                LogFile.StoreError(ex);
            }
        }

        public bool Start()
        {
            try
            {
                // Stopping first joins any running listener thread before a new one is created.
                Stop();
                pDispatcherThread = new Thread(startListening)
                {
                    Name = "DISPATCHER",
                    Priority = ThreadPriority.AboveNormal
                };
                pDispatcherThread.Start();
                return true;
            }
            catch (Exception ex)
            {
                LogFile.StoreError(ex);
                return false;
            }
        }

        public bool Stop()
        {
            try
            {
                if (!pStarted)
                {
                    return true;
                }
                pStarted = false;
                // Setting the event wakes the listener thread from WaitOne so it sees pStarted
                // false and exits; Join then waits for it to close the socket.
                pResetEvent.Set();
                pDispatcherThread.Join();
                return true;
            }
            catch (Exception ex)
            {
                LogFile.StoreError(ex);
                return false;
            }
        }

        #endregion
    }
}
