using System;
using System.Net;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LanraBex.Client.Net;

namespace LanraBex.Client
{
    /// <summary>
    /// Sends commands to the local UMF server.
    /// </summary>
    public class LocalCommander
    {
        /// <summary>
        /// Raised with the UMF status after each command.
        /// </summary>
        public event EventHandler<UMFStatus> UMFStatusReceived;

        private IPEndPoint ipLocalEndPoint;

        private readonly string pHost = "127.0.0.1";
        private readonly int pPort = 5001;

        /// <summary>
        /// Reused across calls and cleared before each read, so each reply is built from
        /// empty.
        /// </summary>
        private StringBuilder completeMessage = new StringBuilder();
        private byte[] readBuffer = new byte[1024];
        /// <summary>
        /// Outgoing frame buffer: the command bytes plus one trailing zero must fit in it,
        /// so it is enlarged for a command of 1024 or more UTF-8 bytes.
        /// </summary>
        private byte[] pBufZero = new byte[1024];

        private object pLock = new object();
        private TcpClient client = new TcpClient();


        public LocalCommander()
        {
            ipLocalEndPoint = new IPEndPoint(
            IPAddress.Parse(pHost),
            pPort);
        }

        /// <summary>
        /// Send a command to the local UMF
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public string SendCommand(string command)
        {
            return SendCommand(command, false);
        }

        /// <summary>
        /// Send a command to the local UMF
        /// </summary>
        /// <param name="command"></param>
        /// <param name="RemoveTags"></param>
        /// <returns></returns>
        public string SendCommand(string command, bool RemoveTags)
        {
            // One lock serialises every command, because the socket, the frame buffer and the
            // reply builder are shared fields.
            lock (pLock)
            {
                byte[] buffer = Encoding.UTF8.GetBytes(command);
                string returnString = String.Empty;
                // An empty string here means the socket step failed or no bytes came back.
                string responseString = WriteSocket(buffer);

                // Result from UMF should be at least 36 characters and contain <ResultOperation>. If not then it's a bad response. 
                if (string.IsNullOrEmpty(responseString) || responseString.Length < 36
                    || !responseString.Contains("<ResultOperation><Ok>"))
                {
                    if (UMFStatusReceived != null) UMFStatusReceived(this, new UMFStatus { isUMFEnabled = false });

                    Logger.StoreError(new Exception(command + " error: " + responseString), "SendCommand", "Bad UMF Response");
                    return "<ResultOperation><Error><MsgDetails>Invalid UMF Response, No Data Returned</MsgDetails></Error></ResultOperation>";
                }

                if (UMFStatusReceived != null) UMFStatusReceived(this, new UMFStatus { isUMFEnabled = true });

                // Strips the 21-character opening "<ResultOperation><Ok>" and a 23-character
                // closing part, leaving the inner payload. The 36-character minimum above keeps
                // the second Remove from going negative.
                if (RemoveTags)
                {
                    string removedMetaData = responseString.Remove(0, 21);
                    return removedMetaData.Remove(removedMetaData.Length - 23, 23);
                }

                return responseString;

            }
        }
        /// <summary>
        /// Since we can't always trust the data returning from
        /// the UMF we should remove any possible characters
        /// that may contain some XML control. We are wrapping
        /// this result in additional XML and control can be 
        /// sentive stuff. Here we will remove a few known 
        /// characters.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        protected string ReplaceXmlSpecialChars(string message)
        {
            // A null message is returned as null.
            string newMessage = message;
            if (message != null)
                newMessage = newMessage.Replace("&", "&amp;")
                    .Replace("'", "&apos;")
                    .Replace("\"", "&quot;")
                    .Replace("<", "&lt;")
                    .Replace(">", "&gt;");
            return newMessage;
        }
        private string WriteSocket(byte[] data)
        {
            try
            {
                // Reconnects only when the socket reports it is not connected. A connection
                // dropped by the peer can still look connected until a write fails.
                if (!client.Client.Connected)
                    client.Connect(ipLocalEndPoint);

                NetworkStream netStream = client.GetStream();

                if (data.Length + 1 > pBufZero.Length)
                    pBufZero = new byte[data.Length + 1];
                data.CopyTo(pBufZero, 0);
                // The service expects each command to end with a zero byte.
                pBufZero[data.Length] = 0;  //trailing zero
                try
                {
                    netStream.Write(pBufZero, 0, data.Length + 1); 
                }
                catch (Exception e)
                {
                    // One retry on a fresh connection. A failure on this second write is not
                    // caught here and leaves the method.
                    Logger.StoreError(e, "LocalCommandManager.WriteSocket", "Connect UMF and get stream");
                    client.Close();
                    client = new TcpClient();
                    client.Connect(ipLocalEndPoint);
                    netStream = client.GetStream();
                    netStream.Write(pBufZero, 0, data.Length + 1);
                }
                

                int numberOfBytesRead = 0;
                completeMessage.Length = 0;

                do
                {
                    // Read blocks until at least one byte arrives or the peer closes the
                    // connection, in which case it returns 0.
                    numberOfBytesRead = netStream.Read(readBuffer, 0, readBuffer.Length);
                    completeMessage.Append(Encoding.UTF8.GetString(readBuffer, 0, numberOfBytesRead));
                    // The short pause gives the rest of the reply time to arrive before
                    // DataAvailable is checked, since a reply can span several packets.
                    Thread.Sleep(50);
                }
                while (netStream.DataAvailable
                    || (numberOfBytesRead > 0 && readBuffer[numberOfBytesRead - 1] != 0));

                if (completeMessage.Length > 0)
                {
                    // Drops the last character, taken to be the zero terminator the service
                    // appends to its reply.
                    var returnString = completeMessage.Remove(completeMessage.Length - 1, 1).ToString();
                    completeMessage.Length = 0;
                    return returnString;
                }
            }
            catch (ArgumentNullException e)
            {
                Logger.StoreError(e, "LocalCommandManager.WriteSocket", "General ArgumentNullException");
            }
            catch (SocketException e)
            {
                Logger.StoreError(e, "LocalCommandManager.WriteSocket", "General SocketException");
            }
            catch (IOException e)
            {
                completeMessage.Length = 0;
                Logger.StoreError(e, "LocalCommandManager.WriteSocket", "General IOException");
            }

            return string.Empty;
        }
    }
}
