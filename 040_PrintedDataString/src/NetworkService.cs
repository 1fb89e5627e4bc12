/*
 * Serves one accepted TCP client: an asynchronous receive loop reads incoming bytes, while other
 * threads write weighing records to the same socket. When the client sends a 0x05 request
 * character, a worker thread runs the batch send. The batch send writes each stored record, waits
 * for an ACK or NACK that the receive loop records in a shared volatile field, and deletes the
 * record once acknowledged. One lock serializes the batch send and the single current-weighing
 * send, so only one of them waits for a reply at a time. Failures drop the connection through the
 * owning transmission.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Globalization;
using System.Linq;

namespace PrintedDataString
{
    class NetworkService
    {
        /// <summary>
        /// Owner that supplies the send settings and takes this service out of its list on
        /// disconnect or failure.
        /// </summary>
        NetworkTransmission pNetworkTransmission;
        bool pExitRead = false;
        Socket pSocket;
        /// <summary>
        /// Request text received outside a send, kept until a 0x05 character arrives; only the
        /// receive callback touches it, and callbacks never overlap.
        /// </summary>
        string strBuffer = string.Empty; 
        readonly object pSync = new object();
        /// <summary>
        /// Set by a sender while it expects a reply; the receive thread then treats each incoming
        /// chunk as that reply instead of as request text.
        /// </summary>
        volatile bool fWaitingAck;
        /// <summary>
        /// Reply written by the receive thread and polled by the waiting sender thread; it is reset
        /// to Nothing before every write.
        /// </summary>
        volatile ReceivedInWaiting fReceived;
        /// <summary>
        /// Holds 0 or 1 and is switched with Interlocked, so a burst of requests starts at most one
        /// waiting send thread.
        /// </summary>
        int pSendRequested;

        public NetworkService(Socket s, NetworkTransmission nt)
        {
            pSocket = s;
            pNetworkTransmission = nt;
            // Receiving starts at once, so requests and replies are picked up from construction
            // on.
            firstRead();
        }

        public void Close()
        {
            // The flag is set first, so a receive that completes during teardown returns without
            // processing data or calling RemoveConnection.
            stopRead();
            if (pSocket != null)
            {
                // A client that reset the connection leaves nothing to shut down.
                if (pSocket.Connected)
                    pSocket.Shutdown(SocketShutdown.Both);
                pSocket.Close();
                // With the field null, later writes and batch sends return early instead of
                // touching a closed socket.
                pSocket = null;
            }
        }

        void firstRead()
        {
            pExitRead = false;
            DBLib.StateObject so = new DBLib.StateObject();
            so.workSocket = pSocket;
            // The length 2048 must not exceed so.buffer's length, or BeginReceive throws.
            pSocket.BeginReceive(so.buffer, 0, 2048, SocketFlags.None,
                new AsyncCallback(Read_Callback), so);
        }

        void Read_Callback(IAsyncResult ar)
        {
            if (pExitRead)
                return;
            try
            {
                DBLib.StateObject so = (DBLib.StateObject)ar.AsyncState;
                Socket s = so.workSocket;
                int read = s.EndReceive(ar);
                // EndReceive returns 0 when the client closes gracefully; that case is raised as
                // an ApplicationException so it takes the same removal path without being logged
                // as an error.
                if (read >= 1)
                {
                    ProcessData(so.buffer, read);
                    // The next receive is issued only after processing, so callbacks never overlap
                    // and the buffer is not refilled while it is being read.
                    s.BeginReceive(so.buffer, 0, 2048, SocketFlags.None,
                        new AsyncCallback(Read_Callback), so);
                }
                else throw new System.ApplicationException("[PDS] Socket disconnected by client.");
            }
            catch (System.ApplicationException)
            {
                pNetworkTransmission.RemoveConnection(this);
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                pNetworkTransmission.RemoveConnection(this);
            }
        }

        void ProcessData(byte[] data, int size)
        {
            string strData;


            // While a sender waits, the whole chunk counts as its reply and is not scanned for
            // requests.
            if (fWaitingAck)
            {
                if (size <= 0)
                {
                    Log.LogFile.StoreMessage(string.Format("PrintedDataString ProcessData(fWaitingAck) --> Size: {0}",
                        size));
                    strBuffer = string.Empty;
                    return;
                }
                strData = Encoding.ASCII.GetString(data, 0, size);
                if (size > 1)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < size; i++)
                    {
                        // Each byte becomes two hex digits; for example, bytes 0x41 0x0A are
                        // logged as 410A.
                        sb.Append(data[i].ToString("X2"));
                    }

                    Log.LogFile.StoreMessage(string.Format("PrintedDataString ProcessData(fWaitingAck) --> Size: {0} - Response(hex): {1}",
                        size, sb));
                }

                // Only the first character decides: it is compared as a one-character string with
                // Manager.Instance.ACK, any other first character counts as NACK, and characters
                // after the first are ignored.
                fReceived = (strData.FirstOrDefault().ToString() == Manager.Instance.ACK) ? ReceivedInWaiting.Ack : ReceivedInWaiting.Nack;
                // Buffered request text is dropped, so bytes from before the reply cannot trigger
                // a send afterwards.
                strBuffer = string.Empty;
                return;
            }

            strBuffer += Encoding.ASCII.GetString(data, 0, size);
            // Every 0x05 character marks a send request. Text up to and including the last one is
            // discarded, while text after it stays buffered; for example, "ab<0x05>c<0x05>d" sets
            // requested and leaves "d".
            int ceIndex = strBuffer.IndexOfAny(new char[] { '\u0005' });
            bool requested = false;
            while (ceIndex != -1)
            {
                requested = true;

                strBuffer = strBuffer.Remove(0, ceIndex + 1);
                ceIndex = strBuffer.IndexOfAny(new char[] { '\u0005' });
            }

            // Several requests found at once, or requests arriving while a worker is already
            // pending, start just one thread.
            if (requested && Interlocked.CompareExchange(ref pSendRequested, 1, 0) == 0)
            {
                // The send runs on its own thread because it blocks waiting for replies that this
                // receive thread must deliver.
                Thread threadSerial = new Thread(SendRequestedData);
                threadSerial.Start();
            }
        }

        private void SendRequestedData()
        {
            lock (this.pSync)
            {
                // The flag is cleared only after the lock is taken. A request arriving during this
                // send therefore starts one more thread, which waits for the lock and then sends
                // whatever is still stored.
                Interlocked.Exchange(ref pSendRequested, 0);
                SendPrintedData();
            }
        }

        void stopRead()
        {
            pExitRead = true;
        }

        private void writeString(string msg)
        {
            if (msg == null || pSocket == null)
                return;

            // Latin1 bytes are sent when the current culture's language is German, so characters
            // such as umlauts survive; otherwise ASCII is used, and any non-ASCII character
            // becomes '?'.
            Encoding encoding = Encoding.GetEncoding("Latin1");
            byte[] mesByte;
            if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower() == "de")
                mesByte = encoding.GetBytes(msg);
            else
                mesByte = System.Text.Encoding.ASCII.GetBytes(msg);

            // Send blocks the calling thread; a socket error here propagates to the caller's
            // catch, which drops the connection.
            pSocket.Send(mesByte, mesByte.Length, SocketFlags.None);
        }

        /// <summary>
        /// Sends the current weighing once; nothing is stored or deleted, and it shares the lock
        /// of the batch send.
        /// </summary>
        public void SendPrintingData()
        {
            lock (this.pSync)
            try
            {
                // Any stale reply is cleared before writing, so an old ACK cannot confirm this
                // message.
                fReceived = ReceivedInWaiting.Nothing;
                var dataToSave = PrintedDataString.PrDataStrDbManager.PrDataStrDbMgr.CreatePrDataStrFromCurrentWeighing(
                    this.pNetworkTransmission.Checksum, this.pNetworkTransmission.DecimalSeparator);

                writeString(dataToSave);

                // Without ACK/NACK handling, the write itself counts as success.
                if (this.pNetworkTransmission.ExcludeACKNACK)
                {
                    Manager.Instance.OnAck(this, EventArgs.Empty);
                    return;
                }

                fWaitingAck = true; // Only use for waiting arrive
                int retry = 0;

                while (true)
                {
                    // Waits in 100 ms slices: a TimeoutACKNACK of 1500 gives up to 15 slices,
                    // about 1.5 s, and a value under 100 gives no wait, so the reply is checked at
                    // once.
                    int sleep = this.pNetworkTransmission.TimeoutACKNACK / 100;
                    while (sleep > 0)
                    {
                        if (fReceived != ReceivedInWaiting.Nothing)
                            break;
                        --sleep;
                        Thread.Sleep(100);
                    }
                    // Arrived the response ACK(Ok) or NACK(failed)
                    if (fReceived == ReceivedInWaiting.Ack)
                    {
                        Manager.Instance.OnAck(this, EventArgs.Empty);
                        break;
                    }
                    // retry reaches 3 after the third unanswered or NACKed send, so a message is
                    // written at most three times: the first write plus two retries.
                    if (++retry == 3) // If new retries fail, exit
                    {
                        Manager.Instance.OnNoAck(this, EventArgs.Empty);
                        break;
                    }
                    fReceived = ReceivedInWaiting.Nothing;
                    this.writeString(dataToSave); // Retries
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                Manager.Instance.OnNoAck(this, EventArgs.Empty);
                this.pNetworkTransmission.RemoveConnection(this);
            }
            finally
            {
                // Resetting in finally returns the receive thread to request scanning even after
                // an exception.
                fWaitingAck = false;
                fReceived = ReceivedInWaiting.Nothing;
            }
        }

        /// <summary>
        /// Sends every stored record in turn and closes the batch with Manager.EOT. A record is
        /// deleted once acknowledged, or once written when ACK/NACK is off. Without an ACK after
        /// three writes, it raises OnNoAck and returns, leaving that record and later ones stored
        /// and sending no EOT.
        /// </summary>
        public void SendPrintedData()
        {
            lock (this.pSync)
            {
                if (this.pSocket == null || this.pNetworkTransmission == null)
                    return;

                try
                {
                    // Pruning runs before the list is read, so the batch is built from the records
                    // that remain.
                    PrDataStrDbManager.PrDataStrDbMgr.DeleteNotReferredWeighings();
                    var listToSend = PrDataStrDbManager.PrDataStrDbMgr.IRepository.ToList();

                    if (listToSend != null)
                    {
                        foreach (PrDataStr prStr in listToSend)
                        {
                            fReceived = ReceivedInWaiting.Nothing;
                            var dataToSave = PrintedDataString.PrDataStrDbManager.PrDataStrDbMgr.CreatePrDataStr(
                                prStr.IdWeighing ?? -1, this.pNetworkTransmission.Checksum, this.pNetworkTransmission.DecimalSeparator);

                            // A record whose data cannot be built is deleted and the loop ends, so
                            // later records wait for the next request; EOT is still written.
                            if (dataToSave == null)
                            {
                                Log.LogFile.StoreMessage(String.Format("No Tx: ID {0} not existing", prStr.IdWeighing));
                                PrDataStrDbManager.PrDataStrDbMgr.IRepository.Delete(prStr);
                                break;
                            }

                            writeString(dataToSave);

                            if (this.pNetworkTransmission.ExcludeACKNACK)
                            {
                                Manager.Instance.OnAck(this, EventArgs.Empty);
                                PrDataStrDbManager.PrDataStrDbMgr.IRepository.Delete(prStr);
                            }
                            else
                            {
                                fWaitingAck = true; // Only use for waiting arrive
                                int retry = 0;

                                while (true)
                                {
                                    int sleep = this.pNetworkTransmission.TimeoutACKNACK / 100;
                                    while (sleep > 0)
                                    {
                                        if (fReceived != ReceivedInWaiting.Nothing)
                                            break;
                                        --sleep;
                                        Thread.Sleep(100);
                                    }
                                    // Arrived the response ACK(Ok) or NACK(failed)
                                    if (fReceived == ReceivedInWaiting.Ack)
                                    {
                                        Manager.Instance.OnAck(this, EventArgs.Empty);
                                        PrDataStrDbManager.PrDataStrDbMgr.IRepository.Delete(prStr);
                                        break;
                                    }
                                    if (++retry == 3) // If new retries fail, exit
                                    {
                                        Manager.Instance.OnNoAck(this, EventArgs.Empty);
                                        return;
                                    }
                                    fReceived = ReceivedInWaiting.Nothing;
                                    this.writeString(dataToSave); // Retries
                                }
                            }

                            // Interval is a pause in milliseconds between records; 0 or less sends
                            // them back to back.
                            if (pNetworkTransmission.Interval > 0)
                                Thread.Sleep(pNetworkTransmission.Interval);
                        }
                    }

                    writeString(Manager.EOT);
                }
                catch (Exception ex)
                {
                    Log.LogFile.StoreError(ex);
                    Manager.Instance.OnNoAck(this, EventArgs.Empty);
                    this.pNetworkTransmission.RemoveConnection(this);
                }
                finally
                {
                    fWaitingAck = false;
                    fReceived = ReceivedInWaiting.Nothing;
                }
            }
        }

        /// <summary>
        /// Nothing means no reply yet; the receive thread sets Ack or Nack, and only Ack ends the
        /// retry loop early.
        /// </summary>
        private enum ReceivedInWaiting
        {
            Nothing,
            Ack,
            Nack
        }
    }
}
