// Stand-in for the pieces of the BranoMex remoting SDK's SuperTCP channel that the repo lacks: the
// server-side worker and listener under 004's SuperTcpServerChannel, the thread-pool callback and the
// acknowledge states. Compiled into SeltaTro.dll.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BranoMex.InternetPack;

namespace BranoMex.SDK
{
    public enum SCAckState { Waiting, Ack, NoAck }

    public delegate void ThreadPoolCallback(ThreadPool aCaller);
}

namespace BranoMex.SDK.Server
{
    /// <summary>The server side of one SuperTCP connection; it is also the channel info of the calls it carries.</summary>
    public class SCServerWorker : SuperTcpChannelWorker, IIpServerChannelInfo
    {
        readonly SuperTcpServerChannel fOwner;

        public SCServerWorker(SuperTcpServerChannel aOwner)
        {
            fOwner = aOwner;
            SkipAck = aOwner.SkipAck;
            AckWaitTimeout = aOwner.AckWaitTimeout;
        }

        public ServerChannel ServerChannel { get { return fOwner; } }
        public Connection Connection { get { return DataConnection; } }
        public override int MaxPackageLen { get { return fOwner.MaxPackageSize; } }

        protected override void DoSetup()
        {
            IsServer = true;
            base.DoSetup();
        }

        protected override void HaveGuid()
        {
            fOwner.TriggerOnConnected(this, ClientGuid);
        }

        protected override void IncomingData(SCPackage aPackage)
        {
            fOwner.IncomingData(this, aPackage);
        }

        public override void Done()
        {
            bool wasRunning = Running;
            base.Done();
            lock (fOwner.fClients)
            {
                if (!fOwner.fClients.Contains(this)) return;
                fOwner.fClients.Remove(this);
            }
            if (wasRunning) fOwner.TriggerOnDisconnected(this, ClientGuid);
        }
    }

    /// <summary>Accepts the connections of a SuperTcpServerChannel and gives each its worker.</summary>
    public class SuperChannelServerListener : IDisposable
    {
        readonly SuperTcpServerChannel fOwner;
        TcpListener fListener;

        public SuperChannelServerListener(SuperTcpServerChannel aOwner) { fOwner = aOwner; }

        public int Port { get; set; }

        public bool Active
        {
            get { return fListener != null; }
            set
            {
                if (value == Active) return;
                if (value)
                {
                    fListener = new TcpListener(IPAddress.Any, Port);
                    fListener.Start();
                    Port = ((IPEndPoint)fListener.LocalEndpoint).Port;
                    TcpListener l = fListener;
                    new Thread(() => Listen(l)) { IsBackground = true, Name = "SuperTcpServer:" + Port }.Start();
                }
                else
                {
                    TcpListener l = fListener;
                    fListener = null;
                    l.Stop();
                }
            }
        }

        void Listen(TcpListener aListener)
        {
            while (true)
            {
                Socket s;
                try { s = aListener.AcceptSocket(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                catch (InvalidOperationException) { return; }
                SCServerWorker w = new SCServerWorker(fOwner) { DataConnection = new Connection(s), Owner = fOwner };
                lock (fOwner.fClients) fOwner.fClients.Add(w);
                w.Setup();
            }
        }

        public void Dispose() { Active = false; }
    }
}
