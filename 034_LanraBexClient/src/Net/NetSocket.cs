using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LanraBex.Client.Net
{
    /// <summary>
    /// Text socket of the bridge: listens for one peer or connects to the relay server, raises an
    /// event for every message, state change and error, and hands UMF commands to the local UMF
    /// server through LocalCommander.
    /// </summary>
    public class NetSocket : IDisposable
    {
        public event EventHandler<NetSocketConnectedEventArgs> Connected;
        public event EventHandler<NetSockConnectionRequestEventArgs> ConnectionRequested;
        public event EventHandler<NetSockDataArrivalEventArgs> DataArrived;
        public event EventHandler<NetSocketDisconnectedEventArgs> Disconnected;
        public event EventHandler<NetSockErrorReceivedEventArgs> ErrorReceived;
        public event EventHandler<NetSockStateChangedEventArgs> StateChanged;
        public event EventHandler<MessageSentEventArgs> MessageSent;
        public event EventHandler<UMFStatus> UMFStatusReceived;

        private TcpListener listener;
        private Socket socket;
        private SocketState state = SocketState.Closed;
        private readonly LocalCommander commander = new LocalCommander();

        public NetSocket()
        {
            // Re-raised with this NetSocket as sender. Because the handler is checked on every
            // status, subscribers may attach at any time.
            commander.UMFStatusReceived += (s, e) => { if (UMFStatusReceived != null) UMFStatusReceived(this, e); };
        }

        public SocketState CurrentSocketState
        {
            get { return state; }
            set
            {
                // Only a real change raises StateChanged; assigning the current value is silent.
                if (state == value) return;
                state = value;
                if (StateChanged != null) StateChanged(this, new NetSockStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Waits for one peer on the port; the listener closes once it is connected.
        /// </summary>
        public void Listen(int port)
        {
            try
            {
                // An earlier listener is stopped first; its pending accept then ends in the catch
                // of Accepted.
                StopListening();
                listener = new TcpListener(IPAddress.Any, port);
                listener.Start();
                CurrentSocketState = SocketState.Listening;
                // Only one accept is posted, so a second peer is refused until Listen is called
                // again.
                listener.BeginAcceptSocket(Accepted, listener);
            }
            catch (Exception ex)
            {
                Error("Listen", ex);
            }
        }

        private void Accepted(IAsyncResult ar)
        {
            Socket client;
            try
            {
                client = ((TcpListener)ar.AsyncState).EndAcceptSocket(ar);
            }
            catch (Exception)
            {
                return; // listener stopped
            }
            // Handlers see the accepted socket before the listener stops and before Connected is
            // raised.
            if (ConnectionRequested != null) ConnectionRequested(this, new NetSockConnectionRequestEventArgs(client));
            StopListening();
            Open(client);
        }

        public void Connect(string host, int port)
        {
            // The state becomes Connecting before the attempt and falls back to Closed on failure.
            // Connect blocks the calling thread.
            CurrentSocketState = SocketState.Connecting;
            try
            {
                Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                s.Connect(host, port);
                Open(s);
            }
            catch (Exception ex)
            {
                CurrentSocketState = SocketState.Closed;
                Error("Connect", ex);
            }
        }

        private void Open(Socket s)
        {
            // The field is set before Connected is raised, so handlers can Send at once.
            socket = s;
            CurrentSocketState = SocketState.Connected;
            if (Connected != null) Connected(this, new NetSocketConnectedEventArgs(((IPEndPoint)s.RemoteEndPoint).Address));
            // The thread gets the socket itself so it can later tell whether it is still the
            // current one.
            new Thread(Receive) { IsBackground = true, Name = "NetSocketReceive" }.Start(s);
        }

        private void Receive(object sock)
        {
            Socket s = (Socket)sock;
            // Reads at most 8192 bytes at a time, so one message may arrive split over several
            // DataArrived events or merged with the next. Bytes above 127 decode as '?'.
            byte[] buffer = new byte[8192];
            try
            {
                int n;
                while ((n = s.Receive(buffer)) > 0)
                    if (DataArrived != null) DataArrived(this, new NetSockDataArrivalEventArgs(Encoding.ASCII.GetString(buffer, 0, n)));
            }
            catch (Exception)
            {
            }
            // If Disconnect or a newer Open has already replaced the field, this old thread leaves
            // quietly.
            if (s == socket) Disconnect("Remote Closed");
        }

        /// <summary>
        /// Returns the bytes sent, 0 when there is no connection or the send failed.
        /// </summary>
        public int Send(string message)
        {
            // A local copy, so a concurrent Disconnect nulling the field cannot strike between the
            // check and the send.
            Socket s = socket;
            if (s == null) return 0;
            try
            {
                int sent = s.Send(Encoding.ASCII.GetBytes(message));
                if (MessageSent != null) MessageSent(this, new MessageSentEventArgs(message));
                return sent;
            }
            catch (Exception ex)
            {
                Error("Send", ex);
                return 0;
            }
        }

        public void Disconnect(string reason)
        {
            Socket s = socket;
            if (s == null) return;
            // Cleared before closing, so a later call, such as from the receive thread after
            // Close, returns early and Disconnected is raised once.
            socket = null;
            try
            {
                // Shutdown throws on an already broken socket; the error is ignored so Close still
                // runs.
                s.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }
            s.Close();
            CurrentSocketState = SocketState.Closed;
            if (Disconnected != null) Disconnected(this, new NetSocketDisconnectedEventArgs(reason));
        }

        /// <summary>
        /// True while the connection is open and the peer has not closed it.
        /// </summary>
        public bool isConnected(object state)
        {
            Socket s = socket;
            try
            {
                // Readable with nothing available means the peer has closed; readable with data
                // pending still counts as connected.
                return s != null && !(s.Poll(0, SelectMode.SelectRead) && s.Available == 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string GetResposeFromUMF(string command)
        {
            // Runs on the caller's thread and blocks until LocalCommander returns.
            return commander.SendCommand(command);
        }

        private void StopListening()
        {
            if (listener != null) listener.Stop();
            listener = null;
        }

        private void Error(string function, Exception ex)
        {
            if (ErrorReceived != null) ErrorReceived(this, new NetSockErrorReceivedEventArgs(function, ex));
        }

        public void Dispose()
        {
            // Calling this twice does nothing more, since both steps return early on null fields.
            Disconnect("Disposed");
            StopListening();
        }
    }

    public class NetSocketConnectedEventArgs : EventArgs
    {
        public IPAddress SourceIP { get; private set; }
        public NetSocketConnectedEventArgs(IPAddress sourceIP) { SourceIP = sourceIP; }
    }

    public class NetSockConnectionRequestEventArgs : EventArgs
    {
        public Socket Client { get; private set; }
        public NetSockConnectionRequestEventArgs(Socket client) { Client = client; }
    }

    public class NetSockDataArrivalEventArgs : EventArgs
    {
        public string ASCII_Text { get; private set; }
        public NetSockDataArrivalEventArgs(string text) { ASCII_Text = text; }
    }

    public class NetSocketDisconnectedEventArgs : EventArgs
    {
        public string Reason { get; private set; }
        public NetSocketDisconnectedEventArgs(string reason) { Reason = reason; }
    }

    public class NetSockErrorReceivedEventArgs : EventArgs
    {
        public string Function { get; private set; }
        public Exception Exception { get; private set; }
        public NetSockErrorReceivedEventArgs(string function, Exception ex) { Function = function; Exception = ex; }
    }

    public class NetSockStateChangedEventArgs : EventArgs
    {
        public SocketState NewState { get; private set; }
        public NetSockStateChangedEventArgs(SocketState newState) { NewState = newState; }
    }

    public class MessageSentEventArgs : EventArgs
    {
        public string Message { get; private set; }
        public MessageSentEventArgs(string message) { Message = message; }
    }

    /// <summary>
    /// Whether the local UMF server answered the last command.
    /// </summary>
    public class UMFStatus : EventArgs
    {
        public bool isUMFEnabled { get; set; }
    }
}
