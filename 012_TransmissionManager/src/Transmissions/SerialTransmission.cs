/*
 * Runs a transmission over a serial port: the constructor builds the SerialPort from the
 * terminal's COM configuration and copies the other stored settings. Start opens the port and,
 * depending on the protocol, starts a writing thread that sends the string every period,
 * subscribes to send requests, and starts a reading thread that either collects CR-terminated
 * remote commands or serves as a Modbus RTU slave. Every wait for an ACK first stops the reading
 * thread, so that only the waiting loop reads the reply, and then restarts it. An IOException on
 * any thread stops the other thread and detaches the events, leaving the port open; any other
 * exception also closes and disposes the port.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using IO_Manager;
using IO_Manager.Output.EvdelixDone;
using IO_Manager.Input.WeighingEnabled;
using TransmissionManager.DBStore.PluginTransmissionManager;
using CbHardwareConfiguration;

using System.IO.Ports;
using Modbus.Device;

namespace TransmissionManager.Transmissions
{
    /// <summary>
    /// Serial transmission.
    /// </summary>
    public class SerialTransmission : Transmission, IEquatable<SerialTransmission>
    {
        #region Instance variables
        /// <summary>
        /// Serial port instance.
        /// </summary>
        private SerialPort serialPort;

        /// <summary>
        /// String received.
        /// </summary>
        private String dataReceived;

        /// <summary>
        /// To know if the program is transmitting data from the serial port.
        /// </summary>
        private Boolean isTransmitting;

        /// <summary>
        /// Writing thread.
        /// </summary>
        private Thread scrittura;

        /// <summary>
        /// Communication protocol.
        /// </summary>
        private String comProtocol;

        /// <summary>
        /// Reading thread.
        /// </summary>
        private Thread lettura;

        /// <summary>
        /// Guards the reading thread slot: a thread is put in it and started under this lock, so no
        /// other thread joins a reading thread that is not started yet.
        /// </summary>
        private readonly object letturaSync = new object();

        /// <summary>
        /// To know if the writing thread has to exit.
        /// </summary>
        private Boolean exitScrittura;

        /// <summary>
        /// To know if the reading thread has to exit.
        /// </summary>
        private Boolean exitLettura;

        /// <summary>
        /// Flag for network request string.
        /// </summary>
        private Boolean pNetworkRequest;
        #endregion

        #region Constructor
        /// <summary>
        /// Serial transmission constructor.
        /// </summary>
        /// <param name="obj">Serial object.</param>
        public SerialTransmission(SerialObject obj)
        {
            // Identifier of this transmission; NewEVDELIXWeighing compares it with the
            // transmission chosen for EVDELIX results.
            instance = obj.Instance;
            serialPort = new SerialPort();
            serialPort.PortName = Path.SerialInfo.FormatCOMName(obj.param_Port);
            // Baud rate, bits, parity, stop bits and handshake all come from the terminal's
            // configuration of the stored COM port.
            COMConfiguration comConfig = Command.GetCOMConfiguration(obj.param_Port);
            serialPort.BaudRate = Convert.ToInt32(comConfig.Baud);
            serialPort.DataBits = Convert.ToInt32(comConfig.Bits);
            comProtocol = comConfig.Protocol;
            // Every ReadChar waits at most 3000 ms, so an ACK wait with no reply at all ends after
            // three timeouts, about 9 s.
            serialPort.ReadTimeout = 3000;
            // "NO" is mapped by hand because it is not a Parity name; any other value is parsed
            // without regard to case, e.g. "even" gives Parity.Even.
            if (comConfig.Parity == "NO")
                serialPort.Parity = Parity.None;
            else
                serialPort.Parity = (Parity)Enum.Parse(typeof(Parity), comConfig.Parity, true);

            serialPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), comConfig.Stop, true);
            // "Hardware" means RTS/CTS; a value matching none of the cases leaves the port's
            // default handshake.
            switch (comConfig.Handshake)
            {
                case "None":
                    serialPort.Handshake = Handshake.None;
                    break;
                case "XON/XOFF":
                    serialPort.Handshake = Handshake.XOnXOff;
                    break;
                case "Hardware":
                    serialPort.Handshake = Handshake.RequestToSend;
                    break;
            }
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
            // A missing stable-weight setting defaults to true, a missing BRAMETRO timeout to 10,
            // and a missing Pfister timeout to 5; nullable Modbus flags default to false.
            attesaPesoStabileBrametro = obj.param_CheckStableWeight != null ? bool.Parse(obj.param_CheckStableWeight.ToString()) : true;
            timeOutBrametro = obj.param_TimeoutBrametro != null ? int.Parse(obj.param_TimeoutBrametro) : 10;
            inputTelecontr = string.IsNullOrEmpty(obj.param_InputTelecontr) == true ? string.Empty : obj.param_InputTelecontr;
            XI10_response = string.IsNullOrEmpty(obj.param_XI10_response) == true ? string.Empty : obj.param_XI10_response;
            suspendTxFromInput = Convert.ToBoolean(obj.param_SuspendTxFromInput);
            modbusSlaveId = Convert.ToInt32(obj.param_idModbusSlave);
            weighvar = Convert.ToInt32(obj.param_WeighVar);
            modbusLittleEndian = obj.param_modbusLittleEndian==null ? false : (bool)obj.param_modbusLittleEndian;
            modbusSwitchFloat = obj.param_modbusSwitchFloat == null ? false : (bool)obj.param_modbusSwitchFloat;
            pfisterBrightness = obj.param_PfisterBrightness;
            pfisterTimeout = obj.param_PfisterTimeout == null ? 5 : (int)obj.param_PfisterTimeout;
        }
        #endregion

        #region Member methods
        /// <summary>
        /// Open the serial port and start reading or writing threads.
        /// </summary>
        public override void Start()
        {
            // The port is closed first if it is already open, so Open does not fail when Start
            // runs on an open port.
            if (serialPort.IsOpen)
                serialPort.Close();

            serialPort.Open();
            // Cyclic starts the writing thread; on-request and ACK/NAK wait for SendStringEvent;
            // remote commands and Modbus RTU only use the reading thread started below.
            switch (protocol)
            {
                case Protocol.Ciclico:
                    StartScrittura();
                    break;
                case Protocol.ARichiesta:
                case Protocol.AckNak:
                    TransmissionManager.Instance.SendStringEvent += new SendStringEventHandler(SendString);
                    break;
                case Protocol.ComandiRemoti:
                    break;
            }
            // StringName must be a key of AvailableStrings, or the indexer throws; Modbus RTU
            // always needs the reader, whatever the string.
            if (TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands
                || protocol == Protocol.ModbusRTU)
                StartLettura();
            TransmissionManager.Instance.NewEVDELIXWeighing += new TransmissionManager.NewEVDELIXWeighingEventHandler(NewEVDELIXWeighing);
            base.Start();
        }

        /// <summary>
        /// Close the serial port and stop reading or writing threads.
        /// </summary>
        public override void Stop()
        {
            try
            {
                // The events are detached and the threads stopped before the port is closed, so no
                // thread is left writing to a closed port.
                TransmissionManager.Instance.NewEVDELIXWeighing -= new TransmissionManager.NewEVDELIXWeighingEventHandler(NewEVDELIXWeighing);
                StopLettura();
                StopScrittura();
                base.Stop();


                if (serialPort != null)
                {
                    if (protocol == Protocol.ARichiesta || protocol == Protocol.AckNak)
                        TransmissionManager.Instance.SendStringEvent -= new SendStringEventHandler(SendString);

                    try
                    {
                        // An IOException while closing is ignored; any other error is logged by
                        // the outer catch.
                        serialPort.Close();
                        serialPort.Dispose();
                    }
                    catch (System.IO.IOException) { }
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
            finally
            {
                // Nulling the port makes later WriteString calls do nothing.
                serialPort = null;
            }
        }

        /// <summary>
        /// Start the writing thread.
        /// </summary>
        private void StartScrittura()
        {
            // The flag is cleared before the check, so a thread that is still running keeps
            // looping; isTransmitting is set even when no new thread was needed.
            exitScrittura = false;
            if (scrittura == null)
            {
                scrittura = new Thread(Scrittura);
                scrittura.Name = "TransMngr_Scrittura";
                scrittura.Priority = ThreadPriority.AboveNormal;
                scrittura.Start();
            }
            isTransmitting = true;
        }

        /// <summary>
        /// Start the reading thread.
        /// </summary>
        private void StartLettura()
        {
            // The thread is created and started under letturaSync, so StopLettura never sees a
            // thread in the slot that has not started yet.
            exitLettura = false;
            lock (letturaSync)
            {
                if (lettura == null)
                {
                    if (protocol == Protocol.ModbusRTU)
                    {
                        lettura = new Thread(LetturaModbusRTU);
                        lettura.Name = "TransMngr_Lettura_ModbusRTU";
                        lettura.Priority = ThreadPriority.AboveNormal;
                        lettura.Start();
                    }
                    else
                    {
                        lettura = new Thread(Lettura);
                        lettura.Name = "TransMngr_Lettura";
                        lettura.Priority = ThreadPriority.AboveNormal;
                        lettura.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Stop the writing thread.
        /// </summary>
        internal void StopScrittura()
        {
            // The flag is set first so the loop ends; Join waits up to 2 s, and then
            // isTransmitting is cleared anyway.
            exitScrittura = true;
            if (scrittura != null)
                scrittura.Join(2000);
            isTransmitting = false;
        }

        /// <summary>
        /// Stop the reading thread.
        /// </summary>
        internal void StopLettura()
        {
            try
            {
                // The flag is set before the slot is read, so a reader that is still running sees
                // it on its next pass.
                exitLettura = true;
                // The slot is read once, under the lock: the reading thread empties it when it ends.
                Thread reader;
                lock (letturaSync)
                    reader = lettura;
                if (reader != null)
                    reader.Join(2000);
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
            }
        }

        /// <summary>
        /// Write a string in the serial port.
        /// </summary>
        /// <param name="msg">Message</param>
        public void WriteString(string msg)
        {
            // Nothing is written when the message is null or the port was released by Stop or
            // DisposeSerialPort.
            if (msg != null && serialPort != null)
            {
                // Outside cyclic mode, unread input is dropped first, so the next ReadChar sees
                // only the answer to this message.
                if (protocol != Protocol.Ciclico)
                    serialPort.DiscardInBuffer();
                serialPort.Write(msg);
            }
        }

        /// <summary>
        /// Write a string and wait for an ACK/NAK

        /// </summary>
        /// <param name="msg">Message.</param>
        public void WriteStringAckNak(string msg)
        {
           // The reader is stopped so this method alone consumes the ACK; DiscardInBuffer then
           // flushes what is left.
           StopLettura();
           serialPort.DiscardInBuffer();
           // count counts failures: a non-ACK character or a read timeout. Each failure before the
           // third resends, e.g. timeout, NAK, timeout gives three sends and then NoAck.
           int count = 0;
           WriteString(msg);

           while (true)
           {
               try
               {
                   int data = serialPort.ReadChar();

                   if (Convert.ToString(Convert.ToChar(data)) == TransmissionManager.ACK)
                   {
                       TransmissionManager.Instance.OnAck(this, EventArgs.Empty);

                       // Reading is restarted only when the string accepts commands; the ACK,
                       // NoAck and timeout branches do the same.
                       if (TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands)
                           StartLettura();

                       break;
                   }
                   else
                       if (++count == 3)
                       {
                           TransmissionManager.Instance.OnNoAck(this, EventArgs.Empty);

                           if (TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands)
                               StartLettura();

                           break;
                       }
                       else
                           WriteString(msg);
               }
               catch (TimeoutException)
               {
                   if (++count == 3)
                   {
                       TransmissionManager.Instance.OnNoAck(this, EventArgs.Empty);

                       if (TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands)
                           StartLettura();

                       break;
                   }
                   else
                       WriteString(msg);
               }
           }
        }
        #region Communication asynchonus
        /// <summary>
        /// Reading thread method.
        /// </summary>
        private void Lettura()
        {
            try
            {
                while (!exitLettura)
                {
                    // While the configuration screens are open the port is not read; incoming
                    // bytes wait in the driver buffer.
                    if (TransmissionManager.Instance.ConfigWindowOpen)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }

                    // Every byte already available is drained before the thread sleeps 100 ms.
                    while (serialPort.BytesToRead > 0)
                    {
                        int data = serialPort.ReadChar();

                        // For BRAMETRO1 an ENQ character (value 5) triggers a reply on its own
                        // thread, so the read loop is not blocked.
                        if (StringName == "BRAMETRO1" && Convert.ToChar(data) == (char)5)
                        {
                            // The flag makes sendString build the string for a network request.
                            pNetworkRequest = true;
                            Thread t = new Thread(sendString);
                            t.Name = "Brametro";
                            t.Start();
                        }


                        // Check if the char read is \r (terminator char)

                        if (Convert.ToString(Convert.ToChar(data)) == "\r")//0x0d 13decimale -> \r
                        {
                            // CR ends a command: the characters collected so far are handled, then
                            // the buffer restarts empty; ProcessCommand treats null as an empty
                            // command.
                            ProcessCommand(dataReceived);
                            dataReceived = null;
                        }
                        else
                            dataReceived += Convert.ToString(Convert.ToChar(data));
                    }
                    Thread.Sleep(100);
                }
            }
            catch (System.IO.IOException ex)
            {
                // An IOException stops the writer and detaches the events but keeps the port; any
                // other exception also closes the port.
                Log.LogFile.ShowMessage(Localization.Resource.err_SerialRead);
                Log.LogFile.StoreError(ex);
                StopScrittura();

                ManageSerialPortFailure();
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                StopScrittura();

                DisposeSerialPort();
            }
            finally
            {
                // Emptying the slot when the thread ends lets StartLettura create a new reader.
                lettura = null;
            }
        }

        /// <summary>
        /// Reading thread method for modbus RTU.
        /// </summary>
        private void LetturaModbusRTU()
        {
            try
            {
                // The slave answers on the already open port with the configured id; an id above
                // 255 throws and takes the generic error path.
                ModbusSlaveDevice = ModbusSerialSlave.CreateRtu(Convert.ToByte(modbusSlaveId), serialPort);
                // The write handler and the register update task are set up before the first
                // Listen and undone after the loop, in reverse order.
                ModbusSlaveDevice.DataStore.DataStoreWrittenTo += Modbus_DataStoreWriteTo;
                StartInternalRegisterUpdateTask();

                while (!exitLettura)
                {
                    // Listen is called again after each return, with a 100 ms pause, until
                    // StopLettura sets the flag.
                    ModbusSlaveDevice.Listen();
                    Thread.Sleep(100);
                }

                StopInternalRegisterUpdateTask();

                ModbusSlaveDevice.DataStore.DataStoreWrittenTo -= Modbus_DataStoreWriteTo;
                ModbusSlaveDevice.Dispose();
            }
            catch (System.IO.IOException ex)
            {
                Log.LogFile.ShowMessage(Localization.Resource.err_SerialRead);
                Log.LogFile.StoreError(ex);
                StopScrittura();

                ManageSerialPortFailure();
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                StopScrittura();

                DisposeSerialPort();
            }
            finally
            {
                lettura = null;
            }
        }

        /// <summary>
        /// Writing thread method.
        /// </summary>
        private void Scrittura()
        {
            try
            {
                String init;

                try
                {
                    // The init string is sent once, before the loop, followed by 500 ms of pause;
                    // any failure here, including a write error, only shows a message, and cyclic
                    // sending goes on.
                    init = StringBuilder.CreateInit(this);
                    if (!String.IsNullOrEmpty(init))
                    {
                        WriteString(init);
                        Thread.Sleep(500);
                    }
                }
                catch (Exception)
                {
                    Log.LogFile.ShowMessage(Localization.Resource.TransmissionInitFailed);
                }

                while (!exitScrittura)
                {
                    if (!TransmissionManager.Instance.ConfigWindowOpen)
                    {
                        // With SuspendTxFromInput set, nothing is sent while the weighing-enable
                        // input of the scale is off.
                        if (!SuspendTxFromInput || InputWeighingEnableManager.WeighingEnabled(Scale))
                        {
                            String data = CreateString(false);
                            WriteString(data);
                        }
                    }
                    // period, in milliseconds, is kept between sends, even while the configuration
                    // screens are open.
                    Thread.Sleep(period);
                
                }                
            }
            catch (System.IO.IOException ex)
            {
                Log.LogFile.ShowMessage(Localization.Resource.err_SerialWrite);
                Log.LogFile.StoreError(ex);
                StopLettura();

                ManageSerialPortFailure();
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                StopLettura();

                DisposeSerialPort();
            }
            finally
            {
                scrittura = null;
            }
        }

        /// <summary>
        /// Process a command which arrives to the serial port from the terminal.
        /// </summary>
        /// <param name="receivedString">Command from the terminal.</param>
        private void ProcessCommand(string receivedString)
        {
            // Check if the configuration window is open, ignores command if it is
            if (TransmissionManager.Instance.ConfigWindowOpen) return;
            // Commands are ignored when the string does not accept them.
            if (!TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands) return;

            // Checks the received string
            if (!string.IsNullOrEmpty(receivedString))
            {
                // Checks the checksum
                if (checksum)
                {
                    // A command carries an optional two-character checksum, then an optional
                    // two-digit terminal number: e.g. "XN07" plus a checksum is stripped to
                    // "XN07", then checked against terminal 7 and stripped to "XN".
                    if (!RemoteCommands.Instance.CorrectChecksum(receivedString))
                        return;
                    receivedString = receivedString.Substring(0, receivedString.Length - 2);
                }

                // If the terminals are configured, check if the terminal number is correct
                if (ConfigFunctions.Instance.NumeroTerminale > 0)
                {
                    if (!CorrectTerminalNumber(receivedString))
                        return;
                    receivedString = receivedString.Substring(0, receivedString.Length - 2);
                }

                // "??" is the answer to any command that is not handled.
                string transmitString = "??";

                // SX starts cyclic writing and is not answered; EX stops it and is answered "OK".
                if (receivedString == "SX")
                {
                    if (!isTransmitting)
                        StartScrittura();
                    return;
                }
                else
                    if (receivedString == "EX")
                    {
                        if (isTransmitting)
                            StopScrittura();
                        transmitString = "OK";
                    }
                    else
                    {
                        // Any other code is handled by RemoteCommands; the checksum is added only
                        // when it is not in ACK/NAK mode.
                        transmitString = RemoteCommands.Instance.ProcessCommand(receivedString, this, XI10Response, Instance);
                        if (checksum && !RemoteCommands.Instance.AckNak)
                            transmitString += RemoteCommands.Instance.CalculateChecksum(transmitString);
                    }

                transmitString = FilterResponse(receivedString, transmitString);

                // In ACK/NAK mode every real answer waits for an ACK; "OK" and "??" are written
                // once without waiting.
                if (RemoteCommands.Instance.AckNak && transmitString != "OK" && transmitString != "??")
                {
                    WriteStringAckNak(transmitString + "\r\n");
                }
                else
                {
                    WriteString(transmitString + "\r\n");
                }

                // Any command containing "MP" raises MPFinish once its answer has been written.
                if (receivedString.Contains("MP"))
                {
                    TransmissionManager.Instance.OnMPFinish(this, EventArgs.Empty);
                }
            }
            else
            {
                // With terminal numbers configured an empty command gets no answer, otherwise
                // "??".
                if (ConfigFunctions.Instance.NumeroTerminale > 0)
                    return;
                String transmitString = "??";
                WriteString(transmitString + "\r\n");
            }
        }
        #endregion

        /// <summary>
        /// Allows to filter the response of a remote command
        /// </summary>
        /// <param name="receivedString"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        private string FilterResponse(string receivedString, string response)
        {
            switch (receivedString)
            {
                case "XN":
                case "Xn":
                    // XN and Xn are answered "??" while sending is suspended by the input, the
                    // same rule as the cyclic loop.
                    if (this.SuspendTxFromInput && !InputWeighingEnableManager.WeighingEnabled(this.Scale))
                        response = "??";
                    break;

                default:
                    break;
            }
            return response;
        }

        /// <summary>
        /// Send a string, depended of the transmission protocol.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void SendString(object sender, EventArgs args)
        {
            // While paused, send requests are dropped; the subscription itself stays in place
            // during a pause.
            if (PauseProcess) return;

            Thread t = null;
            switch (protocol)
            {
                case Protocol.ARichiesta:
                    // A request from the send event goes out as a non-network string; only the
                    // BRAMETRO ENQ path sets the flag.
                    pNetworkRequest = false;
                    // Each request runs on its own thread, so whoever raised SendStringEvent does
                    // not wait for the serial I/O or the ACK.
                    t = new Thread(sendString);
                    t.Name = "A richiesta";
                    t.Start();
                    break;
                case Protocol.AckNak:
                    t = new Thread(sendStringAckNak);
                    t.Name = "AckNack";
                    t.Start();
                    break;
            }
        }

        private void NewEVDELIXWeighing(ScaleDefinition.IMPPWeight evdelixWeight)
        {
            // Same filter as the network transmission, but with no pause check here.
            if (ConfigFunctions.Instance.TrasmissioneDati == ConfigFunctions.TrasmissioneDatiType.val_EndOperation && ConfigFunctions.Instance.ConfigConfigEvdelix.Transmission == this.Instance)
            {
                Thread threadEvdelix = new Thread(sendStringEvdelix);
                threadEvdelix.Name = "New Evdelix";
                threadEvdelix.Start();
            }
        }

        private void sendStringEvdelix()
        {
            try
            {
                StopLettura();
                serialPort.DiscardInBuffer();
                int count = 0;
                // The reply already carries its checksum and CR LF, as ComponiStringaEvdelix
                // builds it.
                string init = TransmissionManager.Instance.ComponiStringaEvdelix();
                WriteString(init);

                // When ACK/NAK is excluded for results, one send counts as acknowledged and
                // EvdelixDone is signalled straight away.
                if (ConfigFunctions.Instance.EscludiACKNACKEvdelix)
                {
                    // EvdelixDone is signalled and Ack raised right after the single send, with no
                    // reply read.
                    EvdelixDone.Signal();
                    TransmissionManager.Instance.OnAck(this, EventArgs.Empty);

                    if (TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands)
                        StartLettura();

                    return;
                }

                while (true)
                {
                    try
                    {
                        // Same retry scheme as WriteStringAckNak: up to three failures, with a
                        // resend after each of the first two.
                        int data = serialPort.ReadChar();

                        if (Convert.ToString(Convert.ToChar(data)) == TransmissionManager.ACK)
                        {
                            // EvdelixDone is signalled only on a real ACK; three failures raise NoAck
                            // without it.
                            EvdelixDone.Signal();
                            TransmissionManager.Instance.OnAck(this, EventArgs.Empty);

                            if (TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands)
                                StartLettura();

                            break;
                        }
                        else
                            if (++count == 3)
                            {
                                TransmissionManager.Instance.OnNoAck(this, EventArgs.Empty);

                                if (TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands)
                                    StartLettura();

                                break;
                            }
                            else
                                WriteString(init);
                    }
                    catch (TimeoutException)
                    {
                        if (++count == 3)
                        {
                            TransmissionManager.Instance.OnNoAck(this, EventArgs.Empty);

                            if (TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands)
                                StartLettura();

                            break;
                        }
                        else
                            WriteString(init);
                    }
                }
            }
            catch (System.IO.IOException ex)
            {
                // An IOException detaches the events and keeps the port; any other error also
                // closes the port.
                Log.LogFile.ShowMessage(Localization.Resource.err_SerialWrite);
                Log.LogFile.StoreError(ex);
                StopLettura();

                ManageSerialPortFailure();
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                StopLettura();

                DisposeSerialPort();
            }
        }

        /// <summary>
        /// Only detaches this transmission, keeping the port open and undisposed; SendStringEvent
        /// is detached only when the port is still set.
        /// </summary>
        private void ManageSerialPortFailure()
        {
            base.Stop();
            TransmissionManager.Instance.NewEVDELIXWeighing -= new TransmissionManager.NewEVDELIXWeighingEventHandler(NewEVDELIXWeighing);
            if (serialPort != null)
            {
                if (protocol == Protocol.ARichiesta || protocol == Protocol.AckNak)
                    TransmissionManager.Instance.SendStringEvent -= new SendStringEventHandler(SendString);
            }
        }

        /// <summary>
        /// Like ManageSerialPortFailure, but it also closes and disposes the port; the port is
        /// nulled even if something here throws.
        /// </summary>
        private void DisposeSerialPort()
        {
            try
            {
                base.Stop();
                TransmissionManager.Instance.NewEVDELIXWeighing -= new TransmissionManager.NewEVDELIXWeighingEventHandler(NewEVDELIXWeighing);

                if (serialPort == null) return;
                    if (protocol == Protocol.ARichiesta || protocol == Protocol.AckNak)
                    TransmissionManager.Instance.SendStringEvent -= new SendStringEventHandler(SendString);

                serialPort.Close();
                serialPort.Dispose();
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
            finally
            {
                serialPort = null;
            }

        }

        /// <summary>
        /// Send a string to the terminal.
        /// </summary>
        public void sendString()
        {
            try
            {
                // pNetworkRequest is passed to CreateString; SendString clears it and the BRAMETRO
                // ENQ path sets it.
                String data = CreateString(pNetworkRequest);
                WriteString(data);
            }
            catch (System.IO.IOException ex)
            {
                Log.LogFile.ShowMessage(Localization.Resource.err_SerialWrite);
                Log.LogFile.StoreError(ex);

                ManageSerialPortFailure();
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);

                DisposeSerialPort();
            }
        }

        /// <summary>
        /// Same ACK wait as WriteStringAckNak, for a string built as a non-network request;
        /// IOException and other errors are handled as in sendStringEvdelix.
        /// </summary>
        public void sendStringAckNak()
        {
            try
            {
                StopLettura();
                serialPort.DiscardInBuffer();
                int count = 0;
                String data = CreateString(false);
                WriteString(data);

                while (true)
                {
                    try
                    {
                        int dataReceived = serialPort.ReadChar();

                        if (Convert.ToString(Convert.ToChar(dataReceived)) == TransmissionManager.ACK)
                        {
                            TransmissionManager.Instance.OnAck(this, EventArgs.Empty);

                            if (TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands)
                                StartLettura();

                            break;
                        }
                        else
                            if (++count == 3)
                            {
                                TransmissionManager.Instance.OnNoAck(this, EventArgs.Empty);

                                if (TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands)
                                    StartLettura();

                                break;
                            }
                            else
                                WriteString(data);
                    }
                    catch (TimeoutException)
                    {
                        if (++count == 3)
                        {
                            TransmissionManager.Instance.OnNoAck(this, EventArgs.Empty);

                            if (TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands)
                                StartLettura();

                            break;
                        }
                        else
                            WriteString(data);
                    }
                }
            }
            catch (System.IO.IOException ex)
            {
                Log.LogFile.ShowMessage(Localization.Resource.err_SerialWrite);
                Log.LogFile.StoreError(ex);
                StopLettura();

                ManageSerialPortFailure();
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                StopLettura();

                DisposeSerialPort();
            }
        }

        /// <summary>
        /// Check if the terminal number is correct or not.
        /// </summary>
        /// <param name="msg">Command with the terminal number.</param>
        /// <returns>True if the number is correct, false otherwise.</returns>
        private Boolean CorrectTerminalNumber(String msg)
        {
            // The message needs a command of at least two characters plus two digits; e.g. "XN07"
            // gives 7, which must equal NumeroTerminale.
            if (msg.Length < 4) return false;

            try
            {
                // Characters that are not a number make int.Parse throw, and the check fails.
                int number = int.Parse(msg.Substring(msg.Length - 2));
                if (number == ConfigFunctions.Instance.NumeroTerminale)
                    return true;
            }
            catch { return false; }
            return false;
        }
        #endregion

        #region Equals
        public Boolean Equals(SerialTransmission other)
        {
            // Two serial transmissions count as equal on port name, protocol, scale and string
            // name.
            return (serialPort.PortName == other.serialPort.PortName &&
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
            // Pausing stops the reader, then the writer; the port stays open.
            StopLettura();
            StopScrittura();
            base.Pause();
        }

        /// <summary>
        /// Resume transmission.
        /// </summary>
        protected override void Resume()
        {
            // Writing comes back only for cyclic transmissions, reading only when the string
            // accepts commands.
            if (Protocol == Protocol.Ciclico)
                StartScrittura();

            if (TransmissionManager.Instance.AvailableStrings[StringName].ReceiveCommands)
                StartLettura();

            base.Resume();
        }
        #endregion
    }
}
