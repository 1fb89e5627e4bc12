/*
 * Sends printed data strings over a serial port that is set up from a serial configuration and a
 * matching hardware COM entry. Start opens the port and, unless the protocol is ONREQUEST, starts
 * a background thread that polls for ENQ. When ENQ arrives, that thread calls SendPrintedData,
 * which pauses listening, sends each stored record with ACK retries, writes EOT and starts a fresh
 * listener. SendPrintingData sends only the current weighing. pSync keeps Stop and SendPrintedData
 * from running at once, and pExitRead tells the listener loop when to end.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using CbHardwareConfiguration;
using PrintedDataString.Configuration.Serial;

namespace PrintedDataString
{
    /// <summary>
    /// Parsed case-insensitively from param_Protocol. Only ONREQUEST is tested here: it leaves the
    /// ENQ listener unstarted, so nothing is sent on the other side's request.
    /// </summary>
    enum Protocol
    {
        ONREQUEST,
        SPOOL,
        ARCHIVE
    }

    class SerialTransmission : Transmission
    {
        /// <summary>
        /// Set to null by Stop after it is disposed, which is why SendPrintedData, read and
        /// writeString test for null before using it.
        /// </summary>
        private SerialPort pSerialPort;
        private string pComProtocol;
        /// <summary>
        /// Replaced by every startRead, so stopRead can only join the most recently started
        /// listener.
        /// </summary>
        private Thread readThread;
        /// <summary>
        /// Read by the listener at each pass of its loop. startRead clears it and stopRead sets it.
        /// </summary>
        private bool pExitRead;
        /// <summary>
        /// Held by Stop and SendPrintedData so the port cannot be closed and disposed during a
        /// batch transmission.
        /// </summary>
        private readonly object pSync = new object();
        /// <summary>
        /// The raw configured name. Start uses it to decide whether to open the port at all.
        /// </summary>
        private string pPortName;

        public SerialTransmission(SerialCfg serial)
        {
            pEnabled = Convert.ToBoolean(serial.param_Enabled);
            pDecimalSeparator = serial.param_DecimalSeparator;
            // An unknown protocol name throws here. This is before the try block, so the
            // constructor itself fails.
            pProtocol = (Protocol)Enum.Parse(typeof(Protocol), serial.param_Protocol, true);
            pChecksum = Convert.ToBoolean(serial.param_Checksum);
            pPeriod = Convert.ToInt32(serial.param_Sleep);
            pExcludeACKNACK = Convert.ToBoolean(serial.param_ExcludeACKNACK);
            pTimeoutACKNACK = Convert.ToInt32(serial.param_TimeoutACKNACK);
            pInterval = Convert.ToInt32(serial.param_Interval);

            pSerialPort = new SerialPort();
            pPortName = serial.param_Port;
            try
            {
                // Value in milliseconds. Each ReadChar that waits for an ACK throws
                // TimeoutException once this time passes.
                pSerialPort.ReadTimeout = pTimeoutACKNACK;
                if (!String.IsNullOrEmpty(serial.param_Port))
                {
                    // PortName is set only when a name is configured. With no name, Start returns
                    // before opening.
                    pSerialPort.PortName = Path.SerialInfo.FormatCOMName(serial.param_Port);
                }

                var cfg = CbHardwareConfiguration.Command.GetCOMConfigurations();
                // The lookup compares the raw configured name, not the formatted PortName.
                var com = cfg.FirstOrDefault(t => t.Name == serial.param_Port);

                // When the port has no matching hardware configuration, PortName may already be
                // set while baud and parity keep the SerialPort defaults.
                if (com == null)
                {
                    return; // no com with that name found
                }

                // A non-numeric Baud or Bits throws. The catch below logs it, and every later
                // setting keeps its SerialPort default.
                pSerialPort.BaudRate = Int32.Parse(com.Baud);
                pSerialPort.DataBits = Int32.Parse(com.Bits);
                // "NO" is mapped by hand. Other values are matched case-insensitively to Parity
                // names, for example "even" gives Parity.Even.
                if (com.Parity == "NO")
                {
                    pSerialPort.Parity = Parity.None;
                }
                else
                {
                    pSerialPort.Parity = (Parity)Enum.Parse(typeof(Parity), com.Parity, true);
                }
                pSerialPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), com.Stop, true);
                // A handshake string other than these three leaves the Handshake property
                // unchanged. "Hardware" means RTS/CTS here.
                switch (com.Handshake)
                {
                    case "None":
                        pSerialPort.Handshake = Handshake.None;
                        break;
                    case "Hardware":
                        pSerialPort.Handshake = Handshake.RequestToSend;
                        break;
                    case "XON/XOFF":
                        pSerialPort.Handshake = Handshake.XOnXOff;
                        break;
                }
                pComProtocol = com.Protocol;
            }

            catch (Exception ex)
            {
                // The object is still created, with whatever settings were applied before the
                // failure.
                Log.LogFile.StoreError(ex);
            }
        }

        public override void Start()
        {
            // Returns silently when transmission is disabled or no port is configured.
            if (!pEnabled) { return; }
            if (string.IsNullOrEmpty(pPortName)) { return; }

            // The listener is stopped first so it does not read from a port that is being closed.
            if (pSerialPort.IsOpen)
            {
                stopRead();
                pSerialPort.Close();
            }

            try
            {
                // If Open fails, the error is logged and no listener is started.
                pSerialPort.Open();

                if (pProtocol != Protocol.ONREQUEST)
                {
                    startRead(); // active listening, wait for transmission request 
                }
            }
            catch (System.Exception e)
            {
                Log.LogFile.StoreError(e);
            }
        }

        public override void Stop()
        {
            // Stop waits here for a running SendPrintedData to finish. stopRead joins the listener
            // for at most 2 seconds.
            lock (pSync)
            {
                stopRead();

                if (pSerialPort != null)
                {
                    if (pSerialPort.IsOpen)
                    {
                        pSerialPort.Close();
                    }
                    pSerialPort.Dispose();
                    pSerialPort = null;
                }
            }
        }

        public override void SendPrintingData()
        {
            // Stale bytes are dropped so a leftover character is not taken as the reply to this
            // string.
            pSerialPort.DiscardInBuffer(); // remove unread bytes

            // Non-ACK replies and timeouts share one counter, and the third gives up. Example: NAK
            // then 1 and resend, timeout then 2 and resend, NAK then 3 and OnNoAck. At most three
            // sends are made.
            int ackCounter = 0;
            string pds = PrDataStrDbManager.PrDataStrDbMgr.CreatePrDataStrFromCurrentWeighing(pChecksum, pDecimalSeparator);
            bool written = writeString(pds);
            // With ACK/NACK excluded, success is reported right after a write that went through,
            // without reading any reply; a failed write is reported as no ACK.
            if (pExcludeACKNACK)
            {
                if (written)
                    PrintedDataString.Manager.Instance.OnAck(this, new EventArgs());
                else
                    PrintedDataString.Manager.Instance.OnNoAck(this, new EventArgs());
                return;
            }

            while (true)
            {
                try
                {
                    // Blocks until a character arrives or ReadTimeout passes.
                    int byteRead = pSerialPort.ReadChar();

                    // The received character is compared, as a one-character string, with the
                    // manager's ACK.
                    if (Convert.ToString(Convert.ToChar(byteRead)) == PrintedDataString.Manager.Instance.ACK)
                    {
                        PrintedDataString.Manager.Instance.OnAck(this, new EventArgs());
                        break;
                    }
                    else if (++ackCounter == 3)
                    {
                        PrintedDataString.Manager.Instance.OnNoAck(this, new EventArgs());
                        break;
                    }
                    else
                    {
                        writeString(pds);
                    }
                }

                catch (TimeoutException ex) // timeout exceeded ACK/NACK response NOT received!
                {
                    if (++ackCounter == 3)
                    {
                        PrintedDataString.Manager.Instance.OnNoAck(this, new EventArgs());
                        break;
                    }
                    else
                    {
                        writeString(pds);
                    }
                }
            }
        }

        public override void SendPrintedData()
        {
            lock (pSync)
            {
                if (pSerialPort == null) { return; }

                // Listening is paused so the listener thread does not take the ACK characters
                // meant for this loop.
                stopRead(); // suspend reading

                pSerialPort.DiscardInBuffer(); // remove unread bytes

                // The counter is declared outside the record loop and is never reset. Retries
                // therefore add up across the batch: one timeout on the first record and two on
                // the second end the batch with OnNoAck.
                int ackCounter = 0;
                PrDataStrDbManager.PrDataStrDbMgr.DeleteNotReferredWeighings(); // delete pds to prevent print of deleted weighings

                var datas = PrDataStrDbManager.PrDataStrDbMgr.IRepository.ToList();
                if (datas != null)
                {
                    foreach (var data in datas)
                    {
                        // A null result ends the entire foreach after the record is deleted. EOT
                        // is still written, and the remaining records stay stored.
                        string pds = PrDataStrDbManager.PrDataStrDbMgr.CreatePrDataStr(Convert.ToInt32(data.IdWeighing), pChecksum, pDecimalSeparator);
                        if (pds == null)
                        {
                            Log.LogFile.StoreMessage(String.Format("No Tx: ID {0} not existing", data.IdWeighing));
                            PrDataStrDbManager.PrDataStrDbMgr.IRepository.Delete(data);
                            break;
                        }
                        
                        bool written = writeString(pds);
                        if (pExcludeACKNACK)
                        {
                            // A record whose write failed stays stored for the next request.
                            if (!written)
                            {
                                PrintedDataString.Manager.Instance.OnNoAck(this, new EventArgs());
                                startRead();
                                return;
                            }
                            PrintedDataString.Manager.Instance.OnAck(this, new EventArgs());
                            // Without ACK/NACK, every record written is treated as delivered
                            // and is removed at once.
                            PrDataStrDbManager.PrDataStrDbMgr.IRepository.Delete(data);
                            continue;
                        }

                        while (true)
                        {
                            try
                            {
                                int byteRead = pSerialPort.ReadChar();
                                if (Convert.ToString(Convert.ToChar(byteRead)) == PrintedDataString.Manager.Instance.ACK)
                                {
                                    PrintedDataString.Manager.Instance.OnAck(this, new EventArgs());
                                    // A record is deleted only after its ACK, so records that fail
                                    // are sent again on the next request.
                                    PrDataStrDbManager.PrDataStrDbMgr.IRepository.Delete(data);
                                    break;
                                }
                                else if (++ackCounter == 3)
                                {
                                    PrintedDataString.Manager.Instance.OnNoAck(this, new EventArgs());
                                    // On failure the batch stops without EOT and listening starts
                                    // again. This record and all later ones remain stored.
                                    startRead();
                                    return;
                                }
                                else
                                {
                                    writeString(pds);
                                }
                            }

                            catch (TimeoutException ex) // timeout exceeded ACK/NACK response NOT received!
                            {
                                if (++ackCounter == 3)
                                {
                                    PrintedDataString.Manager.Instance.OnNoAck(this, new EventArgs());
                                    startRead();
                                    return;
                                }
                                else
                                {
                                    writeString(pds);
                                }
                            }                      
                        }
                        // Optional pause in milliseconds between records, applied only after an
                        // ACK.
                        if (pInterval > 0)
                        {
                            Thread.Sleep(pInterval);
                        }
                    }
                }

                // Sent after every record in the batch has been acknowledged, or after a null data
                // string ended the loop.
                writeString(PrintedDataString.Manager.EOT);

                startRead();
            }
        }

        /// <summary>
        /// Each call creates a new thread. The previous listener is expected to have left its loop
        /// already.
        /// </summary>
        private void startRead()
        {
            pExitRead = false;
            readThread = new Thread(read);
            readThread.Name = "PDS_SerialReadThread";
            readThread.Start();
        }

        private void stopRead()
        {
            pExitRead = true;
            // When read calls SendPrintedData, stopRead runs on the listener thread itself, and
            // joining there would only wait on itself.
            if (readThread != null && readThread != Thread.CurrentThread)
            {
                // Waits at most 2 seconds and goes on even if the thread is still running.
                readThread.Join(2000);
            }
        }

        private void read()
        {
            while (!pExitRead)
            {
                // While the manager's Wait is set, the thread keeps looping but reads nothing.
                if (!Manager.Instance.Wait)
                {
                    try
                    {
                        if (pSerialPort != null) // avoid "port not found"!!!
                        {
                            // All available bytes are drained, and every character other than ENQ
                            // is discarded.
                            while (pSerialPort.BytesToRead > 0)
                            {
                                string received = Convert.ToString(Convert.ToChar(pSerialPort.ReadChar()));
                                if (received == PrintedDataString.Manager.ENQ)
                                {
                                    SendPrintedData();
                                    // SendPrintedData starts the next listener thread.
                                    return;
                                }
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        Log.LogFile.StoreError(e);
                    }
                }

                // Polls every 200 ms instead of spinning.
                Thread.Sleep(200); // cpu hungry
            }
        }

        /// <summary>
        /// Returns false for a null message, a disposed port or a failed write. Callers use this
        /// result only when ACK/NACK is excluded.
        /// </summary>
        private bool writeString(String msg)
        {
            if (msg == null || pSerialPort == null)
            {
                return false;
            }

            try
            {
                // The encoding is chosen on each call from the current UI culture: German uses
                // Latin1, and all others use ASCII, which replaces non-ASCII characters with '?'.
                if (System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower() == "de")
                {
                    pSerialPort.Encoding = System.Text.Encoding.GetEncoding("Latin1");
                }
                else
                {
                    pSerialPort.Encoding = System.Text.Encoding.ASCII;
                }

                // The string is written as is, with no terminator added.
                pSerialPort.Write(msg);
                return true;
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
                return false;
            }
        }
    }
}
