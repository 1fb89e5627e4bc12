/*
 * Serves one socket connection for a configured network transmission. Depending on the protocol,
 * it either sends strings periodically on a dedicated writer thread or sends one whenever the
 * shared manager raises its send event, optionally waiting for ACK/NAK. Incoming bytes arrive
 * through a chain of asynchronous receives. They are buffered, split on a terminator, and either
 * trigger a weight string or are run as remote commands whose replies are written back. A sender
 * waiting for acknowledgement and the receive callback share fWaitingAck and fReceived: while the
 * flag is set, the next received chunk is read as the ACK/NAK reply instead of a command. Close
 * unhooks the events, tells both loops to stop and closes the socket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBLib;
using System.Net.Sockets;
using System.Threading;
using ScaleDefinition;
using TransmissionManager.Localization;

namespace TransmissionManager.Transmissions
{
    /// <summary>
    /// Gestisce l'I/O di una connessione con Socket.
    /// </summary>
    class NetworkService
    {
        /// <summary>
        /// Supplies the protocol, period and string settings, and is told through RemoveConnection
        /// when a send or receive on this connection fails.
        /// </summary>
        private readonly NetworkTransmission networkTransmission;
        /// <summary>
        /// Polled by the writer loop once per period, so a stop takes effect at most one period
        /// later.
        /// </summary>
        private bool exitScrittura = false;
        /// <summary>
        /// Checked at the start of each receive callback; once set, the next completed receive ends
        /// the chain without calling EndReceive or removing the connection.
        /// </summary>
        private bool exitLettura = false;
        /// <summary>
        /// Cleared in the finally block of Scrittura, so StartScrittura can create a fresh thread
        /// after a previous loop has ended.
        /// </summary>
        private Thread tScrittura;
        /// <summary>
        /// Tracks whether cyclic sending is on; the SX and EX remote commands consult it so that
        /// repeated commands do nothing.
        /// </summary>
        private bool isTransmitting = false;        

        /// <summary>
        /// Holds received text that has no terminator yet, so a command split across two receives
        /// is put back together.
        /// </summary>
        private string strBuffer = String.Empty;                

        private Socket socket = null;

        /// <summary>
        /// Both fields are written by the receive callback thread and polled by the thread waiting
        /// for an acknowledgement, hence volatile.
        /// </summary>
        private volatile bool fWaitingAck;
        private volatile ReceivedInWaiting fReceived;
        private enum ReceivedInWaiting
        {
            Nothing,
            Ack,
            Nack
        }

        /// <summary>
        /// Passed to CreateString: true when the string answers an ENQ from the client, false when
        /// the manager's send event or a cyclic loop triggered it.
        /// </summary>
        private bool pNetworkRequest=false;

        /// <summary>
        /// Inizializza la classe.
        /// </summary>
        /// <param name="s">Socket di lettura e scrittura</param>
        /// <param name="nt">Oggetto configurazione comunicazione</param>
        public NetworkService(Socket s, NetworkTransmission nt)
        {
            this.socket = s;
            this.networkTransmission = nt;
            // While the transmission is paused, neither reading nor writing starts, but the
            // EVDELIX handler below is still registered; that handler checks PauseProcess itself.
            if (!nt.PauseProcess)
            {
                switch (networkTransmission.Protocol)
                {
                    case Protocol.Ciclico:
                        StartScrittura();
                        break;
                    case Protocol.ARichiesta:
                    case Protocol.AckNak:
                        // Close removes this handler with a new delegate for the same instance and
                        // method; that works because delegate equality compares target and method.
                        TransmissionManager.Instance.SendStringEvent += new SendStringEventHandler(SendString);
                        break;
                    case Protocol.ComandiRemoti:
                        break;
                }
                // AckNak needs the reader even when the string takes no commands, because
                // ProcessData is where ACK and NAK replies are recognised.
                if (TransmissionManager.Instance.AvailableStrings[networkTransmission.StringName].ReceiveCommands || networkTransmission.Protocol == Protocol.AckNak)
                {
                    StartLettura();
                }
            }
            TransmissionManager.Instance.NewEVDELIXWeighing += new TransmissionManager.NewEVDELIXWeighingEventHandler(NewEVDELIXWeighing);
        }

        

        /// <summary>
        /// Chiude la connessione di lettura/scrittura.
        /// </summary>
        public void Close()
        {
            TransmissionManager.Instance.NewEVDELIXWeighing -= NewEVDELIXWeighing;
            if (networkTransmission.Protocol == Protocol.ARichiesta || networkTransmission.Protocol == Protocol.AckNak)
            {
                TransmissionManager.Instance.SendStringEvent -= new SendStringEventHandler(SendString);
            }
            // Flags are set before the socket is closed. The receive still pending then completes,
            // sees exitLettura, and returns without reporting a failure.
            StopLettura();
            StopScrittura();
            if (this.socket != null)
            {
                // The socket is set to null so that WriteString becomes a no-op for any sender
                // thread still running. A client that reset the connection leaves nothing to shut down.
                if (this.socket.Connected)
                    this.socket.Shutdown(SocketShutdown.Both);
                this.socket.Close();
                this.socket = null;
            }
        }


        #region scrittura

        internal void StartScrittura()
        {
            this.exitScrittura = false;
            // If an earlier writer thread has not yet noticed exitScrittura, clearing the flag
            // above keeps it running, so no second thread is started.
            if (this.tScrittura == null)
            {
                this.tScrittura = new Thread(Scrittura);
                this.tScrittura.Name = "Scrittura";
                this.tScrittura.Priority = ThreadPriority.Highest;
                this.tScrittura.Start();
            }
            isTransmitting = true;
        }

        internal void StopScrittura()
        {
            this.exitScrittura = true;
            this.isTransmitting = false;
        }

        private void Scrittura()
        {
            try
            {
                // Reset again on entry so that the loop runs even if a stop was requested between
                // thread creation and start.
                this.exitScrittura = false;
                try
                {

                    // The optional init string is sent once, with a 500 ms pause before the first
                    // cyclic string. A failure here is only reported, and the loop still runs.
                    string init = networkTransmission.StringBuilder.CreateInit(networkTransmission);
                    if (!string.IsNullOrEmpty(init))
                    {
                        WriteString(init);
                        Thread.Sleep(500);
                    }
                }
                catch (Exception)
                {
                    Log.LogFile.ShowMessage(Resource.TransmissionInitFailed);
                }
                while (this.exitScrittura == false)
                {
                    // While the configuration window is open nothing is sent, but the loop keeps
                    // sleeping and checking the exit flag.
                    if (!TransmissionManager.Instance.ConfigWindowOpen)
                        try
                        {
                            // With SuspendTxFromInput set, strings go out only while the scale's
                            // weighing-enable input allows weighing.
                            if (!networkTransmission.SuspendTxFromInput || IO_Manager.Input.WeighingEnabled.InputWeighingEnableManager.WeighingEnabled(networkTransmission.Scale))
                            {
                                string msg = networkTransmission.CreateString(false);
                                WriteString(msg);
                            }
                        }
                        catch (Exception e)
                        {
                            Log.LogFile.StoreError(e);
                            // After a failed send the exit flag is set, so the loop ends after the
                            // sleep below.
                            StopScrittura();
                            networkTransmission.RemoveConnection(this);
                        }
                    System.Threading.Thread.Sleep(networkTransmission.Period);
                }

            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
                StopScrittura();
                networkTransmission.RemoveConnection(this);
            }
            finally
            {
                // Marks the writer as gone so a later StartScrittura can create a new thread.
                this.tScrittura = null;
            }
        }
        #endregion


        #region lettura
        internal void StartLettura()
        {
            this.exitLettura = false;

            // A single state object, holding the receive buffer and the socket, is reused for
            // every BeginReceive in the chain.
            StateObject state = new StateObject();
            state.workSocket = socket;
            socket.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(Read_Callback), state);
        }

        private void Read_Callback(IAsyncResult ar)
        {
            // Returning without issuing another BeginReceive ends the receive chain for good.
            if (this.exitLettura)
            {
                return;
            }

            try
            {
                StateObject state = (StateObject)ar.AsyncState;
                Socket s = state.workSocket;
                int read = s.EndReceive(ar);

                // A read of zero bytes means the client closed its side; the exception thrown
                // below is caught as ApplicationException and removes the connection without
                // logging an error.
                if (read >= 1)
                {
                    ProcessData(state.buffer, read);

                    // fai un'altra chiamata, e segnati come il nuovo gestore di fine chiamata. 
                    s.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(Read_Callback), state);
                }
                else
                {
                    throw new ApplicationException("[TM] Socket disconnected by client.");
                }
            }
            catch (ApplicationException)
            {
                networkTransmission.RemoveConnection(this);
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
                networkTransmission.RemoveConnection(this);
            }
        }


        private void ProcessData(byte[] data, int size)
        {
            // The whole chunk must equal the ACK string. Anything else, including a split or
            // longer reply, counts as NAK, and any partial command in the buffer is dropped.
            if (fWaitingAck)
            {
                fReceived=ASCIIEncoding.ASCII.GetString(data, 0, size)==TransmissionManager.ACK ? ReceivedInWaiting.Ack:ReceivedInWaiting.Nack;
                strBuffer=string.Empty;
                return;
            }
            strBuffer += ASCIIEncoding.ASCII.GetString(data, 0, size);
            List<char> enter = new List<char>();
            // BRAMETRO1 clients use ENQ (0x05) as a request for a weight string. All other clients
            // send commands ended by carriage return.
            if (networkTransmission.StringName == "BRAMETRO1")
            {
                enter.Add('\u0005');
            }
            else
            {
                enter.Add('\r');
            }
            // Example with a carriage return terminator: the buffer "XN\rSX\rE" yields
            // ProcessCommand("XN"), then ProcessCommand("SX"), and leaves "E" for the next
            // receive.
            int index = strBuffer.IndexOfAny(enter.ToArray());
            while (index != -1)
            {
                switch (strBuffer[index])
                {
                    case '\u0005':
                        pNetworkRequest = true;
                        // Each ENQ starts its own thread, so several ENQs in one chunk produce
                        // several weight strings.
                        Thread t1 = new Thread(sendString);
                        t1.Start();
                        break;
                    case '\r':
                        string fullMsg = strBuffer.Substring(0, index); //rimuovo \r
                        ProcessCommand(fullMsg);
                        break;
                }
                strBuffer = strBuffer.Remove(0, index + 1);
                index = strBuffer.IndexOfAny(enter.ToArray());
            }
            // A leftover without a terminator that is longer than one receive buffer is thrown
            // away, which keeps the buffer from growing without limit.
            if (strBuffer.Length > data.Length)
            {
                strBuffer = string.Empty;
            }
            
        }

        internal void StopLettura()
        {
            this.exitLettura = true;
        }
        #endregion


        #region writestring

        
        public void WriteString(string msg)
        {
            // After Close the socket is null, so late calls from other threads send nothing. Send
            // errors propagate to the caller.
            if (msg == null || socket == null)
                return;
            byte[] data = Encoding.ASCII.GetBytes(msg);
            socket.Send(data, data.Length, SocketFlags.None);
        }

        public void WriteStringAckNak(string msg)
        {
            try
            {
                // Cleared before sending so that an earlier reply is not taken as the answer to
                // this message.
                fReceived = ReceivedInWaiting.Nothing;
                WriteString(msg);
                fWaitingAck = true;
                int ret = 0;
                while (true)
                {
                    // Each attempt waits up to 30 × 100 ms = 3 s for a reply.
                    int tim = 30;
                    while (tim > 0)
                    {
                        if (fReceived != ReceivedInWaiting.Nothing) break;
                        tim--;
                        System.Threading.Thread.Sleep(100);
                    }
                    if (fReceived == ReceivedInWaiting.Ack)
                    {
                        TransmissionManager.Instance.OnAck(this, EventArgs.Empty);
                        return;
                    }
                    else if (++ret == 3)
                    {
                        TransmissionManager.Instance.OnNoAck(this, EventArgs.Empty);
                        return;
                    }
                    else
                    {
                        fReceived = ReceivedInWaiting.Nothing;
                        WriteString(msg);
                    }
                }
            }
            catch
            {
                // A send failure is reported as no acknowledgement, and the connection is dropped.
                TransmissionManager.Instance.OnNoAck(this, EventArgs.Empty);
                networkTransmission.RemoveConnection(this);
            }
            finally
            {
                // Clearing the flag returns ProcessData to command parsing for later data.
                this.fWaitingAck = false;
                this.fReceived = ReceivedInWaiting.Nothing;
            }

        }

        #endregion

        #region processcommand

        private void ProcessCommand(string receivedString)
        {
            // Commands are ignored while the configuration window is open or when the string does
            // not accept commands; the client gets no reply.
            if (TransmissionManager.Instance.ConfigWindowOpen)
                return;
            if (!TransmissionManager.Instance.AvailableStrings[networkTransmission.StringName].ReceiveCommands)
                return;

            if (!String.IsNullOrEmpty(receivedString))
            {
                if (networkTransmission.Checksum)
                {
                    // With checksums on, the last two characters are the checksum. A command that
                    // fails the check is dropped silently, and a valid one is processed without
                    // them.
                    if (!RemoteCommands.Instance.CorrectChecksum(receivedString))
                    {
                        return;
                    }
                    receivedString = receivedString.Substring(0, receivedString.Length - 2);
                }
                string strOut = "??";
                // SX starts cyclic sending and is not answered.
                if (receivedString == "SX")
                {
                    if (!isTransmitting)
                    {
                        StartScrittura();
                    }
                    return;
                }
                if (receivedString == "EX")
                {
                    if (isTransmitting)
                    {
                        StopScrittura();
                    }
                    strOut = "OK";
                }
                else
                {
                    // Any other command goes to RemoteCommands. A checksum is appended to the
                    // reply only when RemoteCommands is not in ACK/NAK mode.
                    strOut = RemoteCommands.Instance.ProcessCommand(receivedString, networkTransmission, networkTransmission.XI10Response, networkTransmission.Instance);
                    if (networkTransmission.Checksum && !RemoteCommands.Instance.AckNak)
                    {
                        strOut += RemoteCommands.Instance.CalculateChecksum(strOut);
                    }
                }
                // Applied after the checksum is appended, so a reply replaced by "??" carries no
                // checksum.
                strOut = FilterResponse(receivedString, strOut);

                // With acknowledgement on, only real data replies wait for ACK, on a thread of
                // their own so the receive chain keeps reading the reply. OK and ?? are sent once
                // with no wait.
                bool ackNak = RemoteCommands.Instance.AckNak && strOut!="OK" && strOut!="??";
                ThreadStart reply = () =>
                {
                    try
                    {
                        if (ackNak)
                            WriteStringAckNak(strOut + "\r\n");
                        else
                            WriteString(strOut + "\r\n");

                        // Raised after the reply has gone out, or, in ACK/NAK mode, after the wait
                        // for acknowledgement has ended.
                        if (receivedString.Contains("MP"))
                        {
                            TransmissionManager.Instance.OnMPFinish(this, EventArgs.Empty);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.LogFile.StoreError(e);
                        networkTransmission.RemoveConnection(this);
                    }
                };
                if (ackNak)
                    new Thread(reply) { Name = "WriteStringAckNak" }.Start();
                else
                    reply();
            }
            else
            {
                // An empty command, such as a bare carriage return, is answered with "??".
                try
                {
                    WriteString("??\r\n");                    
                }
                catch (Exception e)
                {
                    Log.LogFile.StoreError(e);
                    networkTransmission.RemoveConnection(this);
                }

            }
        }
               
        #endregion

        //Cicli di lettura/scrittura a richiesta

        private void SendString(object sender, EventArgs args)
        {
            // Sends on a new thread so that the manager raising the event is not blocked by the
            // socket or by the acknowledgement wait.
            if (networkTransmission.PauseProcess)
                return;
            Thread t1;
            switch (networkTransmission.Protocol)
            {
                case Protocol.ARichiesta:
                    // Marks the string as event-triggered, not as an answer to a client ENQ.
                    pNetworkRequest = false;
                    t1 = new Thread(sendString);
                    t1.Name = "sendString";
                    t1.Start();
                    break;
                case Protocol.AckNak:
                    t1 = new Thread(sendStringAckNak);
                    t1.Name = "sendStringAckNak";
                    t1.Start();
                    break;
            }

        }

        private void NewEVDELIXWeighing(IMPPWeight evdelixWeight)
        {
            // Only when data transmission is configured to happen at end of operation, the EVDELIX
            // transmission is this one, and this transmission is not paused.
            if (ConfigFunctions.Instance.TrasmissioneDati == ConfigFunctions.TrasmissioneDatiType.val_EndOperation
                && ConfigFunctions.Instance.ConfigConfigEvdelix.Transmission == networkTransmission.Instance
                && !networkTransmission.PauseProcess)
            {
                Thread t1 = new Thread(sendStringEvdelix);
                t1.Start();
            }
        }

        private void sendStringEvdelix()
        {
            try
            {
                fReceived = ReceivedInWaiting.Nothing;
                string msg = TransmissionManager.Instance.ComponiStringaEvdelix();
                WriteString(msg);
                // With the ACK/NAK step excluded, the string counts as acknowledged at once and
                // the done output is signalled.
                if (ConfigFunctions.Instance.EscludiACKNACKEvdelix)
                {
                    fWaitingAck = false;
                    fReceived = ReceivedInWaiting.Nothing;
                    TransmissionManager.Instance.OnAck(this, EventArgs.Empty);
                    IO_Manager.Output.EvdelixDone.EvdelixDone.Signal();
                    return;
                }
                // Same scheme as WriteStringAckNak: up to three attempts of 3 s each. The done
                // output is signalled only on ACK, never after OnNoAck.
                fWaitingAck = true;
                int ret = 0;
                while (true)
                {
                    int tim = 30;
                    while (tim > 0)
                    {
                        if (fReceived != ReceivedInWaiting.Nothing) break;
                        tim--;
                        System.Threading.Thread.Sleep(100);
                    }
                    if (fReceived == ReceivedInWaiting.Ack)
                    {
                        TransmissionManager.Instance.OnAck(this, EventArgs.Empty);
                        IO_Manager.Output.EvdelixDone.EvdelixDone.Signal();
                        return;
                    }
                    else if (++ret == 3)
                    {
                        TransmissionManager.Instance.OnNoAck(this, EventArgs.Empty);
                        return;
                    }
                    else
                    {
                        fReceived = ReceivedInWaiting.Nothing;
                        WriteString(msg);
                    }
                }
            }
            catch
            {
                TransmissionManager.Instance.OnNoAck(this, EventArgs.Empty);
                networkTransmission.RemoveConnection(this);
            }
            finally
            {
                this.fWaitingAck = false;
                this.fReceived = ReceivedInWaiting.Nothing;
            }

        }

        private void sendString()
        {
            try
            {                
                // Uses the flag last set by an ENQ or by the send event, so the content depends on
                // which of them set it.
                string msg = networkTransmission.CreateString(pNetworkRequest);
                WriteString(msg);
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
                networkTransmission.RemoveConnection(this);
            }

        }

        private void sendStringAckNak()
        {
            // Builds an event-triggered string and blocks this thread until ACK, NAK timeout or
            // failure.
            string msg = networkTransmission.CreateString(false);
            WriteStringAckNak(msg);
        }
        #region Filtri

        private string FilterResponse(string receivedString, string response)
        {
            // XN and Xn are answered with "??" under the same input condition that pauses cyclic
            // sending.
            switch (receivedString)
            {
                case "XN":
                case "Xn":
                    if (networkTransmission.SuspendTxFromInput && !IO_Manager.Input.WeighingEnabled.InputWeighingEnableManager.WeighingEnabled(networkTransmission.Scale))
                    {
                        response = "??";
                    }
                    break;
            }
            return response;
        }

        #endregion
    }
}
