/*
 * Accepts TCP clients on Port, with one background thread for accepting and one per client for
 * reading. Each received byte is raised as a char through OnCharacterReceived on that client's
 * thread, so handlers run off the UI thread. Send writes the same bytes to every client in the
 * shared list, and every thread touches that list only under its lock. Stop closes the listener
 * and every socket, which ends those threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SeltaTro.Components
{
    /// <summary>
    /// A TCP listener that serves a UniPort in server mode: every character a client sends is
    /// raised as OnCharacterReceived, and Send writes to every connected client.
    /// </summary>
    public class SimpleTCPServer : Component
    {
        public delegate void CharacterReceivedHandler(Socket Connection, char c);
        public event CharacterReceivedHandler OnCharacterReceived;

        TcpListener listener;
        readonly List<Socket> clients = new List<Socket>();

        public SimpleTCPServer() { }
        public SimpleTCPServer(IContainer container) { container.Add(this); }

        public int Port { get; set; }
        public bool Listening { get { return listener != null; } }

        public void Start()
        {
            if (Listening) return;
            listener = new TcpListener(IPAddress.Any, Port);
            listener.Start();
            // The thread gets its own copy of the listener, so a later Stop or Start that replaces
            // the field does not change which listener it waits on.
            TcpListener l = listener;
            new Thread(() => Listen(l)) { IsBackground = true, Name = "SimpleTCPServer:" + Port }.Start();
        }

        public void Stop()
        {
            TcpListener l = listener;
            listener = null;
            if (l != null) l.Stop();
            lock (clients)
            {
                foreach (Socket s in clients) s.Close();
                clients.Clear();
            }
        }

        public void Send(string Data)
        {
            // Code page 28591 (ISO-8859-1) turns each character up to 255 into one byte, the
            // reverse of the byte-to-char cast in Receive.
            Send(Encoding.GetEncoding(28591).GetBytes(Data));
        }

        public void Send(byte[] b)
        {
            lock (clients)
                foreach (Socket s in clients.ToArray())
                {
                    try { s.Send(b); }
                    catch (SocketException) { clients.Remove(s); }
                }
        }

        void Listen(TcpListener l)
        {
            while (true)
            {
                Socket s;
                // These exceptions arrive when Stop closes the listener, and they end the accept
                // loop.
                try { s = l.AcceptSocket(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                catch (InvalidOperationException) { return; }
                lock (clients) clients.Add(s);
                new Thread(() => Receive(s)) { IsBackground = true }.Start();
            }
        }

        void Receive(Socket s)
        {
            byte[] b = new byte[256];
            try
            {
                int n;
                while ((n = s.Receive(b)) > 0)
                    for (int i = 0; i < n; i++)
                        if (OnCharacterReceived != null) OnCharacterReceived(s, (char)b[i]);
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            lock (clients) clients.Remove(s);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Stop();
            base.Dispose(disposing);
        }
    }
}
