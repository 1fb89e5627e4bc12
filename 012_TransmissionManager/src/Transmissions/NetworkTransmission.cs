/*
 * Runs a transmission over TCP: the constructor copies the stored network settings into the fields
 * of Transmission, and Start subscribes to the manager's send-request and EVDELIX events, then
 * starts one background thread. For every protocol but ModbusTCP that thread listens on the
 * configured port on all local IPv4 addresses and wraps each accepted client in a NetworkService
 * kept in nsList. For ModbusTCP it hosts a Modbus slave on the same port. nsList is shared between
 * the accept thread, the services and Stop, so every change to it and every copy of it is made
 * under its lock. In this class the send-request and EVDELIX handlers only raise NoAck when no
 * client is connected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using TransmissionManager.DBStore.PluginTransmissionManager;
using CbHardwareConfiguration;
using System.IO;

using System.Net.Sockets;
using Modbus.Device;

namespace TransmissionManager.Transmissions
{
    /// <summary>
    /// Network transmission.
    /// </summary>
    class NetworkTransmission : Transmission, IEquatable<NetworkTransmission>
    {
        #region Instance variables

        /// <summary>
        /// List of network services.
        /// </summary>
        private readonly List<NetworkService> nsList = new List<NetworkService>();

        /// <summary>
        /// Maximum number of connections.
        /// </summary>
        private const int maxConnections = 0;

        /// <summary>
        /// Instance of a socket.
        /// </summary>
        private Socket socket;

        /// <summary>
        /// IP address.
        /// </summary>
        private IPAddress ipAddress;

        /// <summary>
        /// Port.
        /// </summary>
        private int port;

        /// <summary>
        /// Connection thread.
        /// </summary>
        private Thread connection;

        /// <summary>
        /// To know if the connection thread has to exit.
        /// </summary>
        private bool exit;
        #endregion

        #region Constructor
        /// <summary>
        /// Network transmission constructor.
        /// </summary>
        /// <param name="obj">Network object.</param>
        public NetworkTransmission(NetworkObject obj)
        {
            // Identifier of this transmission; NewEVDELIXWeighing compares it with the
            // transmission chosen for EVDELIX results.
            instance = obj.Instance;
            // Only the port is configurable: the listener is always bound to IPAddress.Any, so it
            // accepts clients on every local interface.
            ipAddress = IPAddress.Any;
            port = Convert.ToInt32(obj.param_Port);
            stringName = obj.param_StringName;
            // GetStringBuilder returns null for "Modbus" or an unknown name, so stringBuilder can
            // be null here.
            stringBuilder = TransmissionManager.Instance.GetStringBuilder(stringName);
            scale = obj.param_Scale;
            // Parsed without regard to case; a name that matches no Protocol member throws, and
            // the transmission is not built.
            protocol = (Protocol)Enum.Parse(typeof(Protocol), obj.param_Protocol, true);
            checksum = Convert.ToBoolean(obj.param_Checksum);
            period = Convert.ToInt32(obj.param_Sleep);
            decimalSeparator = obj.param_DecimalSeparator;
            // A missing stable-weight setting means the BRAMETRO reply waits for a stable weight;
            // a missing timeout defaults to 10.
            attesaPesoStabileBrametro = obj.param_CheckStableWeight != null ? bool.Parse(obj.param_CheckStableWeight.ToString()) : true;
            timeOutBrametro = obj.param_TimeoutBrametro != null ? int.Parse(obj.param_TimeoutBrametro) : 10;
            inputTelecontr = string.IsNullOrEmpty(obj.param_InputTelecontr)==true?string.Empty: obj.param_InputTelecontr;
            XI10_response = string.IsNullOrEmpty(obj.param_XI10_response) == true ? string.Empty : obj.param_XI10_response;
            suspendTxFromInput = Convert.ToBoolean(obj.param_SuspendTxFromInput);
            modbusSlaveId = Convert.ToInt32(obj.param_idModbusSlave);
            weighvar = Convert.ToInt32(obj.param_WeighVar);
            // Nullable Modbus flags default to false when they were never stored.
            modbusLittleEndian = obj.param_modbusLittleEndian == null ? false : (bool)obj.param_modbusLittleEndian;
            modbusSwitchFloat = obj.param_modbusSwitchFloat == null ? false : (bool)obj.param_modbusSwitchFloat;
            pfisterBrightness = obj.param_PfisterBrightness;
            // A missing Pfister timeout defaults to 5.
            pfisterTimeout = obj.param_PfisterTimeout == null ? 5 : (int)obj.param_PfisterTimeout;
        }
        #endregion

        public override void Start()
        {
            // Only the on-request and ACK/NAK protocols listen to SendStringEvent; Stop removes
            // the handler under the same condition, so both sides must change together.
            if (protocol == Protocol.ARichiesta || protocol == Protocol.AckNak)
                TransmissionManager.Instance.SendStringEvent += new SendStringEventHandler(SendString);

            // End-of-operation results are subscribed for every protocol; NewEVDELIXWeighing then
            // filters on the configured transmission instance.
            TransmissionManager.Instance.NewEVDELIXWeighing += new TransmissionManager.NewEVDELIXWeighingEventHandler(NewEVDELIXWeighing);
            // The connection thread is started before base.Start.
            StartConnection();
            base.Start();
        }

        public override void Stop()
        {
            if (protocol == Protocol.ARichiesta || protocol == Protocol.AckNak)
                TransmissionManager.Instance.SendStringEvent -= new SendStringEventHandler(SendString);

            // Removing a new delegate works because delegates compare equal on the same target and
            // method.
            TransmissionManager.Instance.NewEVDELIXWeighing -= new TransmissionManager.NewEVDELIXWeighingEventHandler(NewEVDELIXWeighing);
            StopConnection();
            base.Stop();
        }

        #region Methods
        /// <summary>
        /// Start the network connection thread.
        /// </summary>
        private void StartConnection()
        {
            // exit is cleared before the check, so a thread that is still running keeps looping; a
            // new thread is created only when the slot is empty.
            exit = false;
            if (connection == null)
            {
                if (protocol == Protocol.ModbusTCP)
                {
                    connection = new Thread(ConnectModbusTCP);
                    connection.Name = "TransMngr_ConnectModbusTCP";
                    connection.Priority = ThreadPriority.AboveNormal;
                    connection.Start();
                }
                else
                {
                    connection = new Thread(Connect);
                    connection.Name = "TransMngr_Connect";
                    connection.Priority = ThreadPriority.AboveNormal;
                    connection.Start(); 
                }
            }
        }

        /// <summary>
        /// Stop the network connection thread and close the connections.
        /// </summary>
        private void StopConnection()
        {
            // exit is set before Join, so both thread loops end within one pass; after 2 s Stop
            // goes on without waiting any longer.
            exit = true;
            if (connection != null)
                connection.Join(2000);
            if (socket != null)
            {
                // Closing the listening socket stops further accepts; it is nulled so the accept
                // loop's null check sees it.
                socket.Close();
                socket = null;
            }
            NetworkService[] services;
            lock (nsList)
            {
                // The services are copied and the list emptied under the lock, then closed outside
                // it, so each Close runs without holding the lock that AddConnection and
                // RemoveConnection need.
                services = nsList.ToArray();
                nsList.Clear();
            }
            foreach (NetworkService ns in services)
            {
                ns.Close();
            }

            // Emptying the slot lets the next StartConnection create a fresh thread.
            connection = null;
        }

        /// <summary>
        /// Connect to the specified port.
        /// </summary>
        private void Connect()
        {
            // While the configuration screens are open the listener is not even created; exit is
            // checked once a second so Stop is not delayed.
            while (TransmissionManager.Instance.ConfigWindowOpen && !exit)
            {
                Thread.Sleep(1000);
            }
            if (exit)
                return;

            try
            {
                // IPv4 TCP socket; keep-alive detects dead clients, and out-of-band data is
                // delivered inline with the normal stream.
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, true);
                socket.Bind(new IPEndPoint(ipAddress, port));
                
                socket.Listen(0);
            }
            catch (Exception ex)
            {
                // A bind or listen failure, such as a port already in use, is only reported and
                // the thread ends without retrying; the slot stays set, so no new thread is
                // started until Stop clears it.
                Log.LogFile.ReportError(ex);
                return;
            }

            while (!exit)
            {
                // Poll waits up to 300000 microseconds (0.3 s) for a pending client, so Accept
                // below does not block; while the configuration screens are open, clients are left
                // waiting.
                if (!TransmissionManager.Instance.ConfigWindowOpen && socket != null && socket.Poll(300000, SelectMode.SelectRead))
                {
                    // Each accepted client gets its own NetworkService, which keeps a reference to
                    // this transmission.
                    AddConnection(new NetworkService(socket.Accept(), this));
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Connect modbus TCP slave.
        /// </summary>
        private void ConnectModbusTCP()
        {
            TcpListener _socket = null;
            try
            {
                // The Modbus listener uses the same address and port as the text protocols.
                _socket = new TcpListener(ipAddress, port);
                _socket.Start();

                // The slave id must fit in a byte: a value above 255 throws, is reported, and the
                // listener is stopped.
                ModbusSlaveDevice = ModbusTcpSlave.CreateTcp(Convert.ToByte(modbusSlaveId), _socket);
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
                if (_socket != null)
                    _socket.Stop();
                return;
            }
            // The write handler is attached before Listen, so the first write from a master
            // already reaches Modbus_DataStoreWriteTo.
            ModbusSlaveDevice.DataStore.DataStoreWrittenTo += Modbus_DataStoreWriteTo;
            StartInternalRegisterUpdateTask();

            ModbusSlaveDevice.Listen();

            // The thread only stays alive here until Stop sets exit; the slave is then torn down
            // in the reverse order of its setup.
            while (!exit)
            {
                Thread.Sleep(200);
            }

            StopInternalRegisterUpdateTask();

            ModbusSlaveDevice.DataStore.DataStoreWrittenTo -= Modbus_DataStoreWriteTo;
            ModbusSlaveDevice.Dispose();
        }

        /// <summary>
        /// Add a connection to the list. 
        /// </summary>
        /// <param name="ns">Network service.</param>
        internal void AddConnection(NetworkService ns)
        {
            lock (nsList)
                nsList.Add(ns);
        }

        /// <summary>
        /// Remove a connection from the list.
        /// </summary>
        /// <param name="ns">Network service.</param>
        internal void RemoveConnection(NetworkService ns)
        {
            // The service is closed before it leaves the list.
            ns.Close();
            lock (nsList)
                nsList.Remove(ns);
            ns = null;
        }

        /// <summary>
        /// Copy of the current connections.
        /// </summary>
        private NetworkService[] GetConnections()
        {
            // A copy is returned so callers can loop over the services without holding the lock.
            lock (nsList)
                return nsList.ToArray();
        }

        /// <summary>
        /// Send a string to the client.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void SendString(object sender, EventArgs args)
        {
            // With ACK/NAK and no client connected, a send request is answered at once with NoAck,
            // unless paused; every other case is left alone here.
            if (protocol == Protocol.AckNak && nsList.Count == 0 && !PauseProcess)
            {
                TransmissionManager.Instance.OnNoAck(this, EventArgs.Empty);
            }
        }

        private void NewEVDELIXWeighing(ScaleDefinition.IMPPWeight evdelixWeight)
        {
            // Reacts only when results are sent at the end of an operation, this is the
            // transmission configured for EVDELIX, and it is not paused.
            if (ConfigFunctions.Instance.TrasmissioneDati == ConfigFunctions.TrasmissioneDatiType.val_EndOperation && ConfigFunctions.Instance.ConfigConfigEvdelix.Transmission == this.Instance && !PauseProcess)
            {
                sendStringEvdelix();
            }
        }

        private void sendStringEvdelix()
        {
            // As in SendString, the only answer given here is NoAck when no client is connected.
            if (nsList.Count == 0)
            {
                TransmissionManager.Instance.OnNoAck(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Equals
        public Boolean Equals(NetworkTransmission other)
        {
            // Two network transmissions count as equal on port, protocol, scale and string name;
            // every other setting is ignored.
            return (port == other.port &&
                    protocol == other.protocol &&
                    scale == other.scale &&
                    stringName == other.stringName);
        }
        #endregion

        #region Pause handler
        /// <summary>
        /// Pause transmission.
        /// </summary>
        protected override void Pause()
        {
            if (nsList == null)
                return;

            // Pausing stops both reading and writing on every connected service, using a copy of
            // the list.
            foreach (NetworkService ns in GetConnections())
            {
                ns.StopLettura();
                ns.StopScrittura();
            }

            base.Pause();
        }

        /// <summary>
        /// Resume transmission.
        /// </summary>
        protected override void Resume()
        {
            if (nsList == null)
                return;

            foreach (NetworkService ns in GetConnections())
            {
                // Writing comes back only for cyclic transmissions, reading only when the string
                // accepts commands; StringName must be a key of AvailableStrings.
                if (Protocol == Protocol.Ciclico)
                    ns.StartScrittura();
                if (TransmissionManager.Instance.AvailableStrings[StringName].ReceiveCommands)
                    ns.StartLettura();
            }

            base.Resume();
        }
        #endregion
    }
}
