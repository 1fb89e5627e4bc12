/*
 * Mirrors Trace output to remote TCP clients, and only on Windows CE. On that platform the
 * constructor registers the listener with Trace and starts a background thread that accepts
 * sockets on port 5050 of the host's first IPv4 address. Write calls buffer text. WriteLine
 * appends CRLF and sends the whole buffered line as ASCII to every connected client, then clears
 * the buffer. The accept thread adds to Clients, while tracing callers send to and remove from it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Diagnostics;
using System.Net;
using System.Threading;

namespace SeltaTro.Debug
{
    public class RemoteListener : TraceListener
    {
        private Thread thread = null;
        /// <summary>
        /// Holds text from Write calls until the next WriteLine sends it and clears it.
        /// </summary>
        private string TraceLine = string.Empty;

        private List<Socket> Clients = new List<Socket>();
        bool _active = false;

        public bool IsActive
        {
            get { return _active; }
            protected set { _active = value; }
        }

        public RemoteListener() : base()
        {
            InitializeListener();
        }

        public RemoteListener(string name) : base(name)
        {
            InitializeListener();
        }

        /// <summary>
        /// On any platform other than Windows CE this returns early, so the listener never joins
        /// Trace.Listeners and no thread starts. Setup exceptions are swallowed.
        /// </summary>
        private void InitializeListener()
        {
            try
            {
                // Only create listener in CE environments.
                if (Environment.OSVersion.Platform != PlatformID.WinCE) return;

                thread = null;
                
                // Add listener for trace outputs.
                Trace.Listeners.Add(this);

                StartServer();
            }
            catch 
            {
                
            }
        }

        /// <summary>
        /// When no thread was started, thread is null and the Abort in StopServer throws; that
        /// catch swallows it, so base disposal still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                StopServer();
            }
            catch 
            {

            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Writes the specified message to the listener you create in the 
        /// derived class.
        /// </summary>
        /// <param name="message"></param>
        public override void Write(string message)
        {
            TraceLine += message;
        }

        /// <summary>
        /// Writes the specified message to the listener you create in the 
        /// derived class, followed by a line terminator.
        /// </summary>
        /// <param name="message"></param>
        public override void WriteLine(string message)
        {
            // For example, Write("a") then WriteLine("b") sends "ab\r\n" to each client.
            TraceLine = string.Format("{0}{1}\r\n", TraceLine, message);
            try
            {
                SendToClients(TraceLine);
            }
            finally
            {
                // Clearing in finally means a line that failed to send is dropped, not prefixed to
                // the next one.
                TraceLine = string.Empty;
            }
        }

        private void StartServer()
        {
            // A running thread blocks a second start.
            if (thread != null) return;

            // This listener is already registered, so this message passes through WriteLine while
            // Clients is still empty.
            Trace.WriteLine("Starting trace server");
            IsActive = true;

            thread = new Thread(new ThreadStart(WorkerThread));
            thread.Start();
        }

        private void StopServer()
        {
            try
            {
                IsActive = false;

                Clients.Clear();
                thread.Abort();
            }
            catch (Exception)
            {
                
            }
            finally
            {
                thread = null;
            }
        }

        private void WorkerThread()
        {
            try
            {
                IPAddress _ip_address = GetIP();
                // With no IPv4 address the thread ends at once, yet IsActive remains true.
                if (_ip_address == null) return;

                Trace.WriteLine("Starting thread server port");

                TcpListener _listener = new TcpListener(_ip_address, 5050);
                _listener.Start();

                Trace.WriteLine("Listening on port 5050");

                // Only an exception, such as the one from Abort, ends this loop; it is swallowed
                // below.
                while (true)
                {
                    Socket _client = _listener.AcceptSocket();
                    this.Clients.Add(_client);

                    // The new client is already in Clients, so it receives its own connection
                    // notice.
                    Trace.WriteLine(string.Format("'{0}' connected to trace server",
                        _client.RemoteEndPoint.ToString()));
                }
            }
            catch 
            {

            }
        }

        /// <summary>
        /// Returns the first IPv4 address resolved for the local host name, or null if there is
        /// none or the lookup throws.
        /// </summary>
        public static IPAddress GetIP()
        {
            try
            {
                IPHostEntry _host_entry = Dns.GetHostEntry(Dns.GetHostName());

                foreach (IPAddress _address in _host_entry.AddressList)
                {
                    if (_address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        return _address;
                    }
                }

                return null;
            }
            catch 
            {
                return null;
            }
        }

        public void SendToClients(string message)
        {
            try
            {
                byte[] _msg = Encoding.ASCII.GetBytes(message);

                // Walking backward lets the current socket be removed without skipping any not yet
                // visited.
                for (int _i = Clients.Count - 1; _i >= 0; _i--)
                {
                    Socket _client = Clients[_i];

                    try
                    {
                        // A closed or failing socket is dropped and the message is not retried for
                        // it.
                        if (_client.Connected) _client.Send(_msg);
                        else
                        {
                            Clients.Remove(_client);
                        }
                    }
                    catch 
                    {
                        Clients.Remove(_client);
                    }
                }
            }
            catch
            {

            }
        }
    }
}
