/*
 * Runs a TCP server as a designer component. Start launches a worker thread that accepts
 * connections on ListenPort from any address, lets OnConnectionAttempt subscribers reject each
 * one, and gives every accepted socket its own thread that polls for data every 250 ms and raises
 * OnDataReceived. When InvokeThrough is set and is called from another thread, both events are
 * moved onto that control's thread with a blocking Invoke. Clients is the shared list of connected
 * sockets, changed under clientsLock by the accept loop, the reader threads and SendData. Active
 * is the one stop signal for all threads.
 */
using System;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Modbus
{
    public class TcpServer : System.ComponentModel.Component
    {
        /// <summary>
        /// These private delegates let the event methods call themselves again through
        /// Control.Invoke with the same arguments.
        /// </summary>
        private delegate void ConnectionAttemptCallback(ConnectionEventArgs args);
        private delegate void DataReceivedCallback(Socket Client, byte[] Data);
        public delegate void DataReceivedHandler(object Sender, Socket Client, byte[] Data);

        private System.ComponentModel.IContainer components = null;

        public event EventHandler OnConnectionAttempt;
        public event DataReceivedHandler OnDataReceived;

        private TcpListener listener;
        private Thread worker;
        private bool isActive = false;

        private List<Socket> clients;
        private readonly object clientsLock = new object();
        private Control invokeThrough = null;
        private int port;

        public TcpServer()
        {
            this.clients = new List<Socket>();
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Stop runs on every dispose path, so the threads are told to end even when Stop was
            // never called.
            this.Stop();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        public TcpServer(System.ComponentModel.IContainer container)
        {
            this.clients = new List<Socket>();
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        public bool Active
        {
            get { return isActive; }
            protected set { isActive = value; }
        }

        public List<Socket> Clients
        {
            get { return this.clients; }
            protected set { this.clients = value; }
        }

        public Control InvokeThrough
        {
            get { return invokeThrough; }
            set { invokeThrough = value; }
        }

        public int ListenPort
        {
            get { return port; }
            set { port = value; }
        }

        public void SendData(string Data)
        {
            if (string.IsNullOrEmpty(Data))
                return;
            // ASCII encoding turns any non-ASCII character into '?', so only 7-bit text arrives
            // intact.
            this.SendData(Encoding.ASCII.GetBytes(Data));
        }

        public void SendData(byte[] Data)
        {
            int sent;
            int pos;
            // The lock covers the whole loop, and the loop runs backwards so that removing a
            // failed socket in the catch does not shift the indices still to visit.
            lock (this.clientsLock)
            for (int idx = this.Clients.Count - 1; idx >= 0; idx--)
            {
                Socket soc = this.Clients[idx];
                try
                {
                    pos = 0;
                    sent = 0;
                    // Socket.Send may accept fewer bytes than asked, so pos advances by each
                    // partial count until the total reaches Data.Length. For 10 bytes, a send of 4
                    // makes pos 4, then a send of 6 gives 4 + 6 = 10 and ends the loop.
                    while (pos + sent < Data.Length)
                    {
                        sent = soc.Send(Data, pos, Data.Length - pos, 0);
                        if (pos + sent < Data.Length)
                        {
                            pos += sent;
                            sent = 0;
                        }
                    }
                }
                catch (Exception exc)
                {
                    Trace.WriteLine(exc.ToString());
                    // Any send failure drops the client from Clients. The socket is removed from
                    // the list here but not closed.
                    this.Clients.Remove(soc);
                }
            }
        }

        public void SendData(IntPtr ClientId, string Data)
        {
            if (string.IsNullOrEmpty(Data))
                return;
            byte[] bytes = Encoding.ASCII.GetBytes(Data);
            int sent;
            int pos;
            lock (this.clientsLock)
            for (int idx = this.Clients.Count - 1; idx >= 0; idx--)
            {
                Socket soc = this.Clients[idx];
                try
                {
                    // Sockets are matched by their OS handle, so only the client whose Handle
                    // equals ClientId is written to, and the others are passed over.
                    if (soc.Handle == ClientId)
                    {
                        pos = 0;
                        sent = 0;
                        while (pos + sent < bytes.Length)
                        {
                            sent = soc.Send(bytes, pos, bytes.Length - pos, 0);
                            if (pos + sent < bytes.Length)
                            {
                                pos += sent;
                                sent = 0;
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    Trace.WriteLine(exc.ToString());
                    this.Clients.Remove(soc);
                }
            }
        }

        public virtual void Start()
        {
            if (!(this.ListenPort > 0))
                throw new Exception("Please specify the listen port");
            // Active is set before the worker starts so that its accept loop does not exit at
            // once.
            this.Active = true;
            worker = new Thread(new ThreadStart(this.DoWork));
            worker.Start();
        }

        public virtual void Stop()
        {
            if (this.Active)
            {
                this.Active = false;
                // Stopping the listener makes the blocked AcceptSocket throw, which DoWork
                // catches. Reader threads see Active false on their next pass and close their
                // sockets.
                this.listener.Stop();
                this.worker.Abort();
            }
        }

        #region Message Designator
        private void DoConnectionAttempt(ConnectionEventArgs args)
        {
            try
            {
                // Control.Invoke waits for the handler to finish, so args.Accept already holds the
                // handler's decision when DoWork reads it.
                if (InvokeThrough != null && InvokeThrough.InvokeRequired)
                    InvokeThrough.Invoke(new ConnectionAttemptCallback(this.DoConnectionAttempt), new object[] { args });
                else
                    if (OnConnectionAttempt != null)
                        OnConnectionAttempt(this, args);
            }
            catch (Exception ex)
            {
                // Handler exceptions are traced and swallowed, and Accept keeps whatever value it
                // had when the handler threw.
                Trace.WriteLine(ex.ToString());
            }
        }

        private void DoWork()
        {
            // One args instance serves every connection, with Client and Accept reset before each
            // event.
            ConnectionEventArgs args = new ConnectionEventArgs();
            try
            {
                IPAddress addr = IPAddress.Parse("0.0.0.0");
                this.listener = new TcpListener(IPAddress.Any, this.ListenPort);
                this.listener.Start();
                while (this.Active)
                {
                    Socket client = listener.AcceptSocket();
                    args.Client = client;
                    args.Accept = true;
                    DoConnectionAttempt(args);
                    // A rejected socket is shut down in both directions and never added to
                    // Clients.
                    if (!args.Accept)
                        client.Shutdown(SocketShutdown.Both);
                    else
                    {
                        lock (this.clientsLock) this.Clients.Add(client);
                        // Each accepted client gets its own reader thread, and client is declared
                        // inside the loop, so each thread works only on its own socket.
                        Thread t = new Thread(new ThreadStart(delegate() { 
                            int bytesReceived = 0;
                            while (this.Active)
                            {
                                // Poll reports the socket as readable with nothing Available once
                                // the peer has closed the connection, which ends this reader.
                                if (client.Poll(0, SelectMode.SelectRead) && client.Available == 0)
                                    break;
                                if (client.Available > 0)
                                {
                                    // The buffer is sized to the bytes waiting right now, so one
                                    // read may hold part of a message or several messages.
                                    byte[] bytes = new byte[client.Available];
                                    int errorCode;
                                    try
                                    {
                                        errorCode = 0;
                                        bytesReceived = client.Receive(bytes, 0, bytes.Length, SocketFlags.None);
                                    }
                                    catch (SocketException exSocket)
                                    {
                                        // A SocketException leaves errorCode non-zero, so
                                        // bytesReceived is not looked at and only the code is
                                        // traced.
                                        errorCode = exSocket.ErrorCode;
                                    }
                                    if (errorCode == 0)
                                    {
                                        if (bytesReceived > 0)
                                        {
                                            this.DoDataReceived(client, bytes);
                                        }
                                    }
                                    else
                                    {
                                        Trace.WriteLine(errorCode);
                                    }
                                }
                                // Each reader checks for data every 250 ms, which limits both the
                                // delay before data is handled and the delay before Stop is
                                // noticed.
                                Thread.Sleep(250);
                            }
                            // The socket is closed once Active is false or the peer disconnects,
                            // and it is removed from Clients here.
                            client.Close();
                            lock (this.clientsLock) this.Clients.Remove(client);
                        }));
                        t.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                // Any failure in the accept loop, including the one Stop causes, ends accepting
                // and clears Active, which also stops the reader threads.
                this.Active = false;
            }
        }

        protected virtual void DoDataReceived(Socket Client, byte[] Data)
        {
            if (Data == null || Data.Length < 1)
                return;
            // When marshalling is needed the call enters this method again on the control's
            // thread, where InvokeRequired is false and the event is raised directly. Empty or
            // null buffers raise no event at all.
            if (this.InvokeThrough != null
                && this.InvokeThrough.InvokeRequired)
                this.InvokeThrough.Invoke(new DataReceivedCallback(DoDataReceived), new object[] { Client, Data });
            else
            {
                if (this.OnDataReceived != null)
                {
                    this.OnDataReceived(this, Client, Data);
                }
            }
        }
        #endregion
    }
}
