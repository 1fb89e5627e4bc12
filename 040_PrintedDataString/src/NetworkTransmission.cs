/*
 * Listens for TCP clients on a configured port and keeps one NetworkService per accepted
 * connection. A background thread binds and accepts clients. Send requests fan out to a snapshot
 * of the connection list, and each service leaves the list through RemoveConnection when its
 * client disconnects or a send fails. Every change to the list and every copy of it happen under
 * its lock, because the accept thread, receive callbacks and senders reach it from different
 * threads.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using JalroLor;
using PrintedDataString.Configuration.Network;

namespace PrintedDataString
{
    class NetworkTransmission : Transmission
    {
        List<NetworkService> pNsList = new List<NetworkService>();
        Socket pSocket;
        IPAddress pIpAddress;
        int pPort;
        int pMaxConnections;
        Thread pConnection;
        bool pExit = false;

        /// <summary>
        /// Configuration values arrive as strings: a malformed number or boolean throws from
        /// Convert, and Enum.Parse matches the protocol name ignoring case.
        /// </summary>
        public NetworkTransmission(NetworkCfg network)
        {
            this.pEnabled = Convert.ToBoolean(network.param_Enabled);
            // Listening covers every IPv4 interface; only the port comes from configuration.
            this.pIpAddress = IPAddress.Any;
            this.pPort = Convert.ToInt32(network.param_Port);
            this.pPeriod = Convert.ToInt32(network.param_Sleep);
            this.pProtocol = (Protocol)Enum.Parse(typeof(Protocol), network.param_Protocol, true);
            this.pChecksum = Convert.ToBoolean(network.param_Checksum);
            this.pDecimalSeparator = network.param_DecimalSeparator;
            this.pExcludeACKNACK = Convert.ToBoolean(network.param_ExcludeACKNACK);
            this.pTimeoutACKNACK = Convert.ToInt32(network.param_TimeoutACKNACK);
            this.pInterval = Convert.ToInt32(network.param_Interval);
        }

        public override void Start()
        {
            if (pEnabled)
                StartConnection();
        }

        public override void Stop()
        {
            StopConnection();
        }

        public override void SendPrintedData()
        {
            // With no clients the manager still gets one OnNoAck; otherwise each connection raises
            // its own Ack or NoAck.
            if (pNsList.Count == 0)
            {
                Manager.Instance.OnNoAck(this, EventArgs.Empty);
                return;
            }
            // Connections send one after another on the calling thread, and each holds its own
            // lock until its batch ends.
            foreach (NetworkService ns in GetConnections())
                ns.SendPrintedData();
        }

        public override void SendPrintingData()
        {
            if (pNsList.Count == 0)
            {
                Manager.Instance.OnNoAck(this, EventArgs.Empty);
                return;
            }
            foreach (NetworkService ns in GetConnections())
                ns.SendPrintingData();
        }

        private void StartConnection()
        {
            pExit = false;
            pConnection = new Thread(new ThreadStart(Connect));
            pConnection.Name = "PDS_ConnectThread";
            pConnection.Start();
        }

        private void StopConnection()
        {
            // pExit is set first, so the accept loop ends even if the abort is not delivered;
            // errors from the abort are ignored.
            pExit = true;
            try
            {
                if (pConnection != null)
                    pConnection.Abort();
            }
            catch
            {
            }
            if (pSocket != null)
            {
                pSocket.Close();
                pSocket = null;
            }
            NetworkService[] services;
            lock (pNsList)
            {
                services = pNsList.ToArray();
                pNsList.Clear();
            }
            foreach (NetworkService ns in services)
            {
                // Each service is closed, so its receive callback stops instead of removing
                // itself.
                ns.Close();
            }
            pConnection = null;
        }

        /// <summary>
        /// Waits until Manager.Instance.Wait is false, then binds; a bind or listen failure is
        /// logged and the thread ends without retrying.
        /// </summary>
        private void Connect()
        {
            while (Manager.Instance.Wait) Thread.Sleep(1000);
            try
            {
                pSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                pSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                // A linger of 1 s lets Close spend up to a second sending queued data.
                pSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, new LingerOption(true, 1));
                pSocket.Bind(new IPEndPoint(pIpAddress, pPort));
                pSocket.Listen(pMaxConnections);
            }
            catch(Exception ex)
            {
                Log.LogFile.StoreError(ex);
                return;
            }

            while (!pExit)
            {
                if (!Manager.Instance.Wait)
                {
                    try
                    {
                        if(pSocket != null)
                            if (pSocket.Poll(300000, SelectMode.SelectRead))
                                AddConnection(new NetworkService(pSocket.Accept(), this));
                    }
                    catch (Exception ex)
                    {
                        Log.LogFile.StoreError(ex);
                    }
                    // The loop pauses 1 s after each poll, so at most one client is accepted per
                    // cycle.
                    Thread.Sleep(1000);
                }
            }
        }

        internal void AddConnection(NetworkService ns)
        {
            lock (pNsList)
                pNsList.Add(ns);
        }

        internal void RemoveConnection(NetworkService ns)
        {
            // Closing first stops the service's receive callback and turns its later writes into
            // no-ops; removing a service that is no longer listed has no effect.
            ns.Close();
            lock (pNsList)
                pNsList.Remove(ns);
            ns = null;
        }

        /// <summary>
        /// Copy of the current connections.
        /// </summary>
        NetworkService[] GetConnections()
        {
            // Callers iterate this copy, so RemoveConnection can change the list while a send is
            // running.
            lock (pNsList)
                return pNsList.ToArray();
        }
    }
}
