using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ManagedFramework.Net.Sockets
{
   /// <summary>
   /// Socket helpers shared by client and server. Messages are UTF-8 bytes followed by one zero
   /// byte; completeMessage collects received text across calls, each message returned is taken
   /// out of it with its zero byte, and what follows stays there for the next call.
   /// </summary>
   internal class TcpOperation
   {
      readonly StringBuilder completeMessage = new StringBuilder();
      // Keeps the first bytes of a character whose last bytes have not been read yet.
      readonly Decoder decoder = Encoding.UTF8.GetDecoder();
      private string pErrorMessage;

      public string ErrorMessage
      {
         get
         {
            return pErrorMessage;
         }
      }

      public bool Open(out System.Net.Sockets.TcpClient item, string ipAddress, int port)
      {
         item = new System.Net.Sockets.TcpClient();
         completeMessage.Length = 0;
         decoder.Reset();

         if (ipAddress.Equals("localhost", StringComparison.OrdinalIgnoreCase))
         {
            ipAddress = "127.0.0.1";
         }

         try
         {
            item.Connect(new IPEndPoint(IPAddress.Parse(ipAddress), port));
            return true;
         }
         catch (Exception)
         {
            item = null;
            return false;
         }
      }

      public bool Write(System.Net.Sockets.TcpClient item, string message)
      {
         var allMessage = AddEndChar(Encoding.UTF8.GetBytes(message));
         try
         {
            var netStream = item.GetStream();
            netStream.Write(allMessage, 0, allMessage.Length);
         }
         catch (Exception ex)
         {
            var endpoint = ((IPEndPoint)item.Client.RemoteEndPoint).Address.ToString();
            var port = ((IPEndPoint)item.Client.RemoteEndPoint).Port.ToString(CultureInfo.InvariantCulture);
            pErrorMessage = string.Format("Write failed! [Endpoint:{0} Port:{1}]", endpoint, port);
            Log.LogFile.ReportError(ex, Log.DebugLVL.OVERVIEW, pErrorMessage);

            return false;
         }
         return true;
      }

      /// <summary>
      /// A socket that polls readable with no data to read counts as disconnected here; otherwise
      /// one byte, if one has arrived, is read and appended to completeMessage, where the next Read
      /// returns it.
      /// </summary>
      public bool Test(System.Net.Sockets.TcpClient item)
      {
         var buffer = new byte[1];
         try
         {
            if (item.Client.Poll(1, SelectMode.SelectRead) && item.Client.Available == 0)
            {
               var endpoint = ((IPEndPoint)item.Client.RemoteEndPoint).Address.ToString();
               var port = ((IPEndPoint)item.Client.RemoteEndPoint).Port.ToString(CultureInfo.InvariantCulture);
               pErrorMessage = string.Format("Client disconnected! [Endpoint:{0} Port:{1}]", endpoint, port);
               return false;
            }
            var netStream = item.GetStream();
            var readSize = netStream.DataAvailable ? netStream.Read(buffer, 0, 1) : 0;

            Append(buffer, readSize);
         }
         catch (Exception ex)
         {
            var endpoint = ((IPEndPoint)item.Client.RemoteEndPoint).Address.ToString();
            var port = ((IPEndPoint)item.Client.RemoteEndPoint).Port.ToString(CultureInfo.InvariantCulture);
            pErrorMessage = string.Format("Test failed! [Endpoint:{0} Port:{1}]", endpoint, port);
            Log.LogFile.ReportError(ex, Log.DebugLVL.OVERVIEW, pErrorMessage);
            return false;
         }
         return true;
      }

      /// <summary>
      /// Non-blocking variant: returns null on disconnect or error, an empty string when no whole
      /// message has arrived, otherwise the first message without its zero byte.
      /// </summary>
      public string Read(System.Net.Sockets.TcpClient item)
      {
         var buffer = new byte[1024];
         var endpoint = string.Empty;
         var port = string.Empty;

         try
         {
            endpoint = ((IPEndPoint)item.Client.RemoteEndPoint).Address.ToString();
            port = ((IPEndPoint)item.Client.RemoteEndPoint).Port.ToString(CultureInfo.InvariantCulture);

            // A socket that polls readable with no data to read has been closed by the peer, so
            // this returns null rather than reading.
            if (item.Client.Poll(1, SelectMode.SelectRead) && item.Client.Available == 0)
            {
               pErrorMessage = string.Format("Client disconnected! [Endpoint:{0} Port:{1}]", endpoint, port);
               return null;
            }
            var netStream = item.GetStream();

            if (netStream.CanRead)
            {
               //loop until all data are available
               while (netStream.DataAvailable)
               {
                  var readSize = netStream.Read(buffer, 0, buffer.Length);
                  Append(buffer, readSize);
                  // The short pause gives the rest of a message time to arrive before
                  // DataAvailable is checked again, so one message is not split across two calls.
                  System.Threading.Thread.Sleep(20);
               }
            }
            else
            {
               pErrorMessage = string.Format("You can not read from this NetworkStream! [Endpoint:{0} Port:{1}]", endpoint, port);
               return null;
            }

         }
         catch (Exception ex)
         {
            pErrorMessage = string.Format("Read failed! [Endpoint:{0} Port:{1}]", endpoint, port);
            Log.LogFile.ReportError(ex, Log.DebugLVL.OVERVIEW, pErrorMessage);
            return null;
         }

         //complete message - return it
         var end = completeMessage.ToString().IndexOf('\0');
         if (end >= 0)
         {
            //also remove the [end-char]
            var result = completeMessage.ToString(0, end);
            completeMessage.Remove(0, end + 1);
            return result;
         }

         return string.Empty;
      }

      /// <summary>
      /// Blocking variant: waits up to timeout ms in steps of looptime ms, e.g. 20000 / 20 = 1000
      /// steps, then returns null with a timeout message.
      /// </summary>
      public string Read(System.Net.Sockets.TcpClient item, int timeout, int looptime)
      {
         var buffer = new byte[1024];
         var endpoint = string.Empty;
         var port = string.Empty;

         try
         {
            endpoint = ((IPEndPoint)item.Client.RemoteEndPoint).Address.ToString();
            port = ((IPEndPoint)item.Client.RemoteEndPoint).Port.ToString(CultureInfo.InvariantCulture);

            if (item.Client.Poll(1, SelectMode.SelectRead) && item.Client.Available == 0)
            {
               pErrorMessage = string.Format("Client disconnected! [Endpoint:{0} Port:{1}]", endpoint, port);
               return null;
            }
            var netStream = item.GetStream();

            if (netStream.CanRead)
            {
               // A looptime larger than timeout gives 0 loops; the first decrement then yields -1
               // and the loop waits until data arrives.
               var loops = timeout / looptime;

               //read on until the [end-char] has come
               while (completeMessage.ToString().IndexOf('\0') < 0)
               {
                  //wait until data are available or the timeout has passed
                  while (!netStream.DataAvailable)
                  {
                     System.Threading.Thread.Sleep(looptime);
                     if (--loops == 0)
                     {
                        pErrorMessage = string.Format("Read timeout! [Endpoint:{0} Port:{1}]", endpoint, port);
                        return null;
                     }
                  }

                  //loop until all data are available
                  while (netStream.DataAvailable)
                  {
                     var readSize = netStream.Read(buffer, 0, buffer.Length);
                     Append(buffer, readSize);
                     System.Threading.Thread.Sleep(20);
                  }
               }
            }
            else
            {
               pErrorMessage = string.Format("You can not read from this NetworkStream! [Endpoint:{0} Port:{1}]", endpoint, port);
               return null;
            }

         }
         catch (Exception ex)
         {
            pErrorMessage = string.Format("Read failed! [Endpoint:{0} Port:{1}]", endpoint, port);
            Log.LogFile.ReportError(ex, Log.DebugLVL.OVERVIEW, pErrorMessage);
            return null;
         }

         //complete message - return it
         var end = completeMessage.ToString().IndexOf('\0');
         if (end >= 0)
         {
            //also remove the [end-char]
            var result = completeMessage.ToString(0, end);
            completeMessage.Remove(0, end + 1);
            return result;
         }

         return string.Empty;
      }

      /// <summary>
      /// Shutdown is only called on a connected socket because it throws otherwise; the TcpClient
      /// is closed either way.
      /// </summary>
      public bool Close(System.Net.Sockets.TcpClient item)
      {
         var endpoint = string.Empty;
         var port = string.Empty;

         try
         {
            endpoint = ((IPEndPoint)item.Client.RemoteEndPoint).Address.ToString();
            port = ((IPEndPoint)item.Client.RemoteEndPoint).Port.ToString(CultureInfo.InvariantCulture);

            if (item.Client.Connected)
            {
               item.Client.Shutdown(SocketShutdown.Both);
            }
            item.Close();
         }
         catch (Exception ex)
         {
            pErrorMessage = string.Format("Shutdown failed! [Endpoint:{0} Port:{1}]", endpoint, port);
            Log.LogFile.ReportError(ex, Log.DebugLVL.OVERVIEW, pErrorMessage);
            return false;
         }
         return true;
      }

      /// <summary>
      /// Appends the text of the bytes read to completeMessage; the first bytes of a character
      /// whose last bytes have not come yet wait in the decoder.
      /// </summary>
      private void Append(byte[] buffer, int count)
      {
         var chars = new char[decoder.GetCharCount(buffer, 0, count)];
         completeMessage.Append(chars, 0, decoder.GetChars(buffer, 0, count, chars, 0));
      }

      #region ATTACH_END_CHARACTER
      /// <summary>
      /// Appends the zero byte that ends every message, e.g. "OK" becomes the three bytes 4F 4B 00.
      /// </summary>
      private byte[] AddEndChar(byte[] buffer)
      {
         var fullBuffer = new byte[buffer.Length + 1];
         buffer.CopyTo(fullBuffer, 0);
         fullBuffer[buffer.Length] = 0;
         return fullBuffer;
      }
      #endregion
   }
}
