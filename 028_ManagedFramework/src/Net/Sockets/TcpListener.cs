/*
 * Listens on every local address at one port and gives each accepted connection its own TcpServer,
 * built with a protocol manager from the supplied provider. The constructor starts a foreground
 * accept thread that loops forever, logging and continuing after any error. Servers are kept in
 * tcpServers under the key port plus remote IP. When a server ends, server_ServiceClosed removes
 * it and raises ServerClosed with the same key.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using ManagedFramework.TcpIp;

namespace ManagedFramework.Net.Sockets
{
   public class TcpListener : System.Net.Sockets.TcpListener
   {
      private static readonly object pSyncObject = new object();

      private static TcpListener _Instance;

      private readonly int port;

      private readonly IProtocolProvider protocolProvider;

      /// <summary>
      /// A locked holder for a shared listener; the class never assigns it itself.
      /// </summary>
      public static TcpListener Instance
      {
         get
         {
            lock (pSyncObject)
            {
               return _Instance;
            }
         }
         set
         {
            lock (pSyncObject)
            {
               _Instance = value;
            }
         }
      }

      public TcpListener(int port, IProtocolProvider protocolProvider)
         : base(new IPEndPoint(IPAddress.Any, port))
      {
         this.protocolProvider = protocolProvider;
         this.port = port;
         new Thread(ListenerServiceThread) { Name = "Listener" }.Start();
      }

      readonly Dictionary<string, TcpServer> tcpServers = new Dictionary<string, TcpServer>();
      private void ListenerServiceThread()
      {
         Start();
         while (true)
         {
            try
            {
               var tcpClient = AcceptTcpClient();
               var remoteIpAddress = ((IPEndPoint)tcpClient.Client.RemoteEndPoint).Address.ToString();
               // The protocol manager is created before the duplicate check, so one is made even
               // for a connection that is then closed.
               var protocolManager = protocolProvider.CreateProtocol(remoteIpAddress, port, ((IPEndPoint)tcpClient.Client.RemoteEndPoint).Port);
               // The key holds the remote IP but not the remote port, so a second connection from
               // the same host while the first is served is closed.
               var key = string.Format("Server:{0}-RemoteClient:{1}", port, remoteIpAddress);
               //start server thread!
               lock (tcpServers)
               {
                  if (!tcpServers.ContainsKey(key))
                  {
                     var ts = new TcpServer(tcpClient, protocolManager, key);
                     ts.ServiceClosed += server_ServiceClosed;
                     tcpServers.Add(key, ts);
                  }
                  else
                  {
                     tcpClient.Close();
                  }
               }
            }
            catch (Exception ex)
            {
               Log.LogFile.StoreError(ex);
            }
         }
      }

      /// <summary>
      /// Runs on the ending server's thread; the key may already be gone after CloseConnections,
      /// but ServerClosed is still raised.
      /// </summary>
      private void server_ServiceClosed(TcpServer sender, string senderKey)
      {
         lock (tcpServers)
         {
            if (tcpServers.ContainsKey(senderKey))
               tcpServers.Remove(senderKey);
         }
         if (ServerClosed != null)
            ServerClosed(senderKey);
      }

      public event CloseServer ServerClosed;
      public delegate void CloseServer(string senderKey);

      public void CloseConnections()
      {
         List<TcpServer> servers;
         lock (tcpServers)
         {
            // Copied and cleared under the lock, then closed outside it; each closed server's
            // thread later ends and calls server_ServiceClosed, which then finds no key.
            servers = new List<TcpServer>(tcpServers.Values);
            tcpServers.Clear();
         }

         foreach (TcpServer server in servers)
         {
            server.Close();
         }

      }
   }
}
