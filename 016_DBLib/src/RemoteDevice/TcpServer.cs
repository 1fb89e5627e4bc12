/*
 * Server side of the remote device protocol. It listens on PORT on every interface, accepts
 * clients on a background thread, and gives each client its own thread. That thread reads framed
 * requests, splits off the numeric code, passes code and data to Query, and writes the framed
 * answer back. ReadMessage and WriteMessage are also used by RemoteDeviceConnection, so both ends
 * share one framing. StartChar, StopChar and Query must be set before Start, since client threads
 * read them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Log;

namespace DBLib.RemoteDevice
{
    /// <summary>
    /// TCP server of the legacy remote device protocol on port 2101. A request is StartChar, the request
    /// code, ':', the data and StopChar; Query gives the answer, sent back between StartChar and StopChar.
    /// </summary>
    internal class TcpServer
    {
        /// <summary>
        /// The same constant is used by RemoteDeviceConnection.Open, so both ends meet on one port.
        /// </summary>
        public const int PORT = 2101;

        private TcpListener pListener;
        private Thread pThread;

        public char StartChar { get; set; }
        public char StopChar { get; set; }
        public Func<int, string, string> Query { get; set; }

        public void Start()
        {
            // Calling Start on a running server does nothing.
            if (pListener != null)
                return;
            pListener = new TcpListener(IPAddress.Any, PORT);
            pListener.Start();
            // Background threads do not keep the process alive after the foreground threads end.
            pThread = new Thread(acceptClients) { Name = "REMOTE_DEVICE", IsBackground = true };
            pThread.Start();
        }

        public void Stop()
        {
            if (pListener == null)
                return;
            // Stopping the listener makes AcceptTcpClient throw, which ends acceptClients. Client
            // threads already running keep serving until their clients disconnect, and Start can
            // be called again afterwards.
            pListener.Stop();
            pListener = null;
        }

        private void acceptClients()
        {
            // Kept in a local so that Stop setting the field to null does not affect the running
            // loop.
            TcpListener listener = pListener;
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    // One thread per connection, with no upper limit.
                    new Thread(() => serveClient(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { } // listener stopped
            catch (ObjectDisposedException) { }
        }

        private void serveClient(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    BufferedStream input = new BufferedStream(stream);
                    string request;
                    while ((request = ReadMessage(input, StartChar, StopChar)) != null)
                    {
                        // Only the first ':' splits the request, so the data may contain colons:
                        // "8:SELECT a:b" gives code 8 and data "SELECT a:b".
                        int separator = request.IndexOf(':');
                        // A request with no ':' makes Substring(0, -1) throw, and a non-numeric
                        // code makes int.Parse throw. Either error lands in the catch and ends
                        // this client's connection.
                        string answer = Query(int.Parse(request.Substring(0, separator)), request.Substring(separator + 1));
                        // A null answer from Query is sent as an empty message.
                        WriteMessage(stream, StartChar, StopChar, answer);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including one thrown by Query, is logged, and the using block
                    // then closes this client.
                    LogFile.StoreError(ex);
                }
            }
        }

        /// <summary>Reads one message between start and stop; null when the connection is closed.</summary>
        internal static string ReadMessage(Stream stream, char start, char stop)
        {
            // Stays null until a start byte arrives, so bytes before the first start are dropped.
            List<byte> message = null;
            int b;
            while ((b = stream.ReadByte()) != -1)
            {
                // The comparison is done byte by byte. This works because bytes inside multi-byte
                // UTF-8 sequences are all 0x80 or higher and can never equal the low control
                // characters used for framing.
                if (b == start)
                    message = new List<byte>();
                else if (b == stop && message != null)
                    return Encoding.UTF8.GetString(message.ToArray());
                else if (message != null)
                    message.Add((byte)b);
            }
            // End of stream gives null, even if a partial message was being read.
            return null;
        }

        internal static void WriteMessage(Stream stream, char start, char stop, string text)
        {
            // Null text becomes an empty message. For example, "True" with start 1 and stop 4
            // gives the bytes 01 54 72 75 65 04.
            byte[] data = Encoding.UTF8.GetBytes(start + (text ?? string.Empty) + stop);
            stream.Write(data, 0, data.Length);
        }
    }
}
