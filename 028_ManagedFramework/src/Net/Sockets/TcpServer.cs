/*
 * Serves one accepted connection on its own thread with its own TcpOperation, so partly received
 * messages are kept per connection. The thread polls the non-blocking Read, sleeping 200 ms when
 * no whole message has come, and answers each message with the protocol manager's result. A null
 * Read (peer gone or error) or a failed write ends the loop through EndService. EndService
 * unregisters the endpoint from EventManager, logs the last error and raises ServiceClosed.
 */
using System;
using System.Net.Sockets;
using ManagedFramework.ClientServer;
using ManagedFramework.Sys;

namespace ManagedFramework.Net.Sockets
{
   internal class TcpServer
   {
      public event CloseService ServiceClosed;
      /// <summary>
      /// The second argument is the name given to the constructor, which TcpListener uses as its
      /// dictionary key.
      /// </summary>
      public delegate void CloseService(TcpServer sender, string remoteIpAddress);

      private System.Net.Sockets.TcpClient tcpClient;
      private System.Net.IPEndPoint remoteEndPoint;
      private TcpOperation operation = new TcpOperation();
      private IProtocolManager protocolManager;

      private readonly object syncObject = new object();
      private string pName = string.Empty;

      public TcpServer(System.Net.Sockets.TcpClient tcpClient, IProtocolManager protocolManager, string thName)
      {
         this.tcpClient = tcpClient;
         this.protocolManager = protocolManager;
         remoteEndPoint = (System.Net.IPEndPoint)tcpClient.Client.RemoteEndPoint;
         pName = thName;
         tcpClient.Client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.KeepAlive, 1);
         System.Threading.Thread myThread = new System.Threading.Thread(ServerServiceThread) { Name = thName };
         myThread.Start();
      }

      /// <summary>
      /// After the socket is closed, the service thread's next Read returns null and the thread
      /// ends through EndService.
      /// </summary>
      public bool Close()
      {
         return operation.Close(tcpClient);
      }

      /// <summary>
      /// Deregisters the connection, logs why it ended and raises ServiceClosed.
      /// </summary>
      private void EndService()
      {
         //deregister connection (by the endpoint taken at the start: a closed socket no longer tells it)
         EventManager.Instance.Unregister(remoteEndPoint.Address.ToString(), remoteEndPoint.Port);
         Log.LogFile.StoreMessage(pName + " " + operation.ErrorMessage, Log.DebugLVL.OVERVIEW);
         if (ServiceClosed != null)
         {
            ServiceClosed(this, pName);
         }
      }

      private void ServerServiceThread()
      {
         while (true)
         {
            try
            {
               string requestMessage = null;

               requestMessage = operation.Read(tcpClient);
               //wait for incoming message
               if (requestMessage == null)
               {
                  EndService();
                  break;
               }

               //string.empty? -> wait
               if (requestMessage != string.Empty)
               {
                  var response = string.Empty;
                  
                  //process message and response
                  lock (syncObject)
                  {
                     // A non-empty Parse result is sent as the reply; only an empty one falls
                     // through to Process with the raw request.
                     response = protocolManager.Parse(requestMessage);
                     if (response == string.Empty)
                        response = protocolManager.Process(requestMessage);

                     if (!operation.Write(tcpClient, response))
                     {
                        // A failed write ends the thread as a closed connection does, and the
                        // socket is closed too.
                        EndService();
                        Close();
                        break;
                     }
                  }
               }
               else
               {
                  System.Threading.Thread.Sleep(200);
               }
            }
            catch (Exception ex)
            {
               // Other exceptions are logged, and the loop reads again without ending the service.
               Log.LogFile.StoreError(ex);
            }
         }
      }
   }
}
