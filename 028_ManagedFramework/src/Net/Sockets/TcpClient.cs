/*
 * Keeps one client connection to a host and port, and exchanges zero-terminated request and
 * response messages over it through a TcpOperation. Connect tries once on the caller's thread. If
 * that fails, the status becomes OPENING and a background thread, woken by pRestartEvent, retries
 * every 200 ms until tryConnect succeeds. Send holds syncObject for one write and one read, and
 * closes the connection on any write or read failure so that the next Send connects again.
 * ErrorMessage keeps the last failure text.
 */
using System;
using ManagedFramework.ClientServer;

namespace ManagedFramework.Net.Sockets
{
   internal class TcpClient : IClient
   {
      private const int receiveTimeout = 20000; //wait max 20s for server
      /// <summary>
      /// Milliseconds slept between checks for data while Send waits for a reply; with
      /// receiveTimeout this gives 20000 / 20 = 1000 checks before the read times out.
      /// </summary>
      private const int receiveLoopTime = 20;

      private string ipAddress;
      private int port;
      private readonly object syncObject = new object();
      private ConStatus pStatus = ConStatus.CLOSED;
      private readonly TcpOperation operation = new TcpOperation();
      private string pErrorMessage;
      /// <summary>
      /// Connect sets this after a failed first attempt to wake TCPThread; being auto-reset, it
      /// lets the thread through once and blocks it again on a later wait.
      /// </summary>
      private readonly System.Threading.AutoResetEvent pRestartEvent = new System.Threading.AutoResetEvent(false);
      private System.Net.Sockets.TcpClient pClient;

      # region CONSTRUCTOR
      public TcpClient()
      {
         new System.Threading.Thread(TCPThread) { Name = "TcpClient", IsBackground = true }.Start();
      }
      # endregion

      # region OPEN_CLOSE
      public bool Connect(string IpAddress, int Port)
      {
         // Only a CLOSED connection may be opened, so a call made during background retries logs
         // both endpoints and returns false.
         if (pStatus != ConStatus.CLOSED)
         {
            var message = string.Format("Socket not closed!\nCurrent: {0}:{1}\nNew: {2}:{3}", ipAddress, port, IpAddress, Port);
            Log.LogFile.StoreMessage(message);
            return false;
         }
         ipAddress = IpAddress;
         port = Port;

         switch (pStatus)
         {
            case ConStatus.OPENED:
               return true;
            case ConStatus.OPENING:
               //try only once (to prevent blocking the thread
               return false;
            case ConStatus.CLOSED: //TO CONNECT
               if (tryConnect())
               {
                  pStatus = ConStatus.OPENED;
                  return true;
               }

               // The failed attempt hands retrying to TCPThread, which loops for as long as the
               // status stays OPENING.
               pStatus = ConStatus.OPENING;
               pRestartEvent.Set();
               return false;
            default:
               return false;
         }
      }

      private void TCPThread()
      {
         // Retries every 200 ms while OPENING; tryConnect sets OPENED on success and Close sets
         // CLOSED, so either one sends the thread back to waiting on its next pass.
         while (true)
         {
            //start waiting when the thread has started and then later when the connection is closed
            if (pStatus != ConStatus.OPENING)
               pRestartEvent.WaitOne();

            tryConnect();
            System.Threading.Thread.Sleep(200);
         }
      }

      private bool tryConnect()
      {
         if (operation.Open(out pClient, ipAddress, port))
         {
            pClient.Client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.KeepAlive, 1);
            pStatus = ConStatus.OPENED;
            pErrorMessage = string.Empty;
            return true;
         }

         //store error message
         pErrorMessage = operation.ErrorMessage;
         return false;
      }

      public bool Active
      {
         get { return pStatus == ConStatus.OPENED; }
      }

      public string ErrorMessage
      {
         get { return pErrorMessage; }
      }

      # endregion

      # region COMMUNICATION
      public string Send(ClientServer.IProtocolManager protocolManager, string message)
      {
         try
         {
            lock (syncObject)
            {
               //proove connection state = opened
               if (!Active)
               {
                  // While background retries run, the status is OPENING and Connect refuses, so
                  // Send returns null here until TCPThread has connected.
                  if (!Connect(ipAddress, port))
                  {
                     pErrorMessage = string.Format("Connection to {0}:{1} failed!", ipAddress, port);
                     return null;
                  }
               }

               //reset the error
               if (!string.IsNullOrEmpty(pErrorMessage))
               {
                  pErrorMessage = string.Empty;
               }

               //write
               if (!operation.Write(pClient, message))
               {
                  // Close runs before the error is copied, so if shutting down also fails, its
                  // message is the one kept.
                  Close();
                  pErrorMessage = operation.ErrorMessage;
                  return null;
               }

               //read
               var resultMessage = operation.Read(pClient, receiveTimeout, receiveLoopTime);
               if (resultMessage == null)
               {
                  Close();
                  pErrorMessage = operation.ErrorMessage;
                  return null;
               }

               return protocolManager.Process(protocolManager.Parse(resultMessage));
            }
         }
         catch (Exception e)
         {
            Log.LogFile.StoreError(e);
         }
         return null;
      }
      # endregion

      # region PrvENUM, ATTRIBUTES, ...
      public void Close()
      {
         switch (pStatus)
         {
            case ConStatus.OPENED:
               if (pClient != null)
               {
                  operation.Close(pClient);
               }
               pStatus = ConStatus.CLOSED;
               break;
            // An OPENING status has no socket to close; setting CLOSED makes TCPThread wait again
            // after its current attempt.
            case ConStatus.OPENING:
               pStatus = ConStatus.CLOSED;
               break;
            case ConStatus.CLOSED: //already closed
               break;
         }
      }

      public bool Test()
      {
         return operation.Test(pClient);
      }

      private enum ConStatus
      {
         OPENED,
         OPENING,
         CLOSED
      }
      # endregion
   }
}
