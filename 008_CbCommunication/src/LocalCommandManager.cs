using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Log;

namespace CbCommunication
{
    /// <summary>
    /// Classe que gerencia o envio e o recebimento de comandos no CallBox
    /// </summary>
    public class LocalCommandManager
	{
        #region [ Constantes ]
        private const string pHost = "127.0.0.1";
        private const int pPort = 5001;
        private const string authCommand = "<Command><Name>Core.Authentication</Name><Data><Code Value = \"{0}\"/><Key Value = \"{1}\"/></Data></Command>";
        #endregion
        #region [ Variaveis ]
        private static readonly byte[] readBuffer = new byte[1024];
		private static readonly byte[] pBufZero = new byte[1024];
        private static bool _Authenticated = false;        
        private static readonly object pLock = new object();
        private static readonly IPEndPoint ipLocalEndPoint = new IPEndPoint(IPAddress.Parse(pHost), pPort);
        private static readonly StringBuilder completeMessage = new StringBuilder();
        private static TcpClient client;
        #endregion

        #region [ Métodos ]

        [DllImport("NativeCore.dll", EntryPoint = "AUTHKEY")]
        static extern IntPtr AUTHKEY(out int code);

        /// <summary>
        /// Fecha a conexão com o CallBox
        /// </summary>
        public static void Close()
        {
            if (client == null)
                return;

            // Shutdown is only called on a connected socket, and the client is cleared so the next
            // send reconnects, and authenticates first on the new connection.
            if (client.Client.Connected)
                client.Client.Shutdown(SocketShutdown.Both);
            client.Close();
            client = null;
            _Authenticated = false;
        }

		public static bool Authenticated
		{
            get
            {
                return _Authenticated;
            }
            set
            {
                _Authenticated = false;
                if (value)
                {
                    Authenticate();
                }
            }
		}

        public static bool Authenticate()
        {
            if (_Authenticated)
				return true;

            try
            {
                IntPtr ptrT;
                string chave;
                int codewin;

                ptrT = AUTHKEY(out codewin);
                chave = Marshal.PtrToStringBSTR(ptrT);
                // The code from the native library and the key it returns are placed into the
                // authentication command, sent under the commands' lock (the socket and buffers
                // are shared).
                string strResult;
                lock (pLock)
                    strResult = WriteSocket(Encoding.UTF8.GetBytes(String.Format(authCommand, codewin, chave)));
                if (string.IsNullOrEmpty(strResult) || strResult.Length < 36 || !strResult.Contains("</ResultOperation>"))
                    LogFile.StoreMessage("CBCommunication - AuthCommand: Corrupted response.");
                Marshal.FreeBSTR(ptrT);
                // A null reply throws here and lands in the catch, which leaves the manager
                // unauthenticated.
                _Authenticated = strResult.Contains("</Ok></ResultOperation>");

                return _Authenticated;
            }
            catch(Exception)
            {
                _Authenticated = false;
                return _Authenticated;
            }
        }

        /// <summary>
        /// Envia um comando para o CallBox
        /// </summary>
        /// <param name="command">Comando a ser enviado</param>
        /// <returns>O resultado do comando</returns>
        public static string SendCommand(string command)
		{
			// The read and write buffers and the message builder are static and shared, so only
			// one command (with the authentication sent before it) may use the socket at a time.
			lock (pLock)
			{
				if (!_Authenticated)
					Authenticate();
				string result = WriteSocket(Encoding.UTF8.GetBytes(command));
				if (string.IsNullOrEmpty(result))
				{
                    LogFile.StoreMessage("CBCommunication - SendCommand: Empty response.");
                    return null;
				}
				else if (result.Length < 36 || !result.Contains("</ResultOperation>"))
				{
                    LogFile.StoreMessage("CBCommunication - SendCommand: Corrupted response.");
                    return null;
				}
				else
					return result.Replace("<ResultOperation><Ok>", string.Empty).Replace("</Ok></ResultOperation>", string.Empty);				
			}
        }

        /// <summary>
        /// Converte caracteres especiais para o formato usado no Xml
        /// </summary>
        /// <param name="message">Mensagem a ser convertida</param>
        protected static string ReplaceXmlSpecialChars(string message)
        {
            string strMessage = message;
            if (message == null)
                return strMessage;

            // The ampersand is escaped first, so the ampersands added by the later replacements
            // are not escaped a second time.
            strMessage = strMessage.Replace("&", "&amp;");
            strMessage = strMessage.Replace("'", "&apos;");
            strMessage = strMessage.Replace("\"", "&quot;");
            strMessage = strMessage.Replace("<", "&lt;");
            strMessage = strMessage.Replace(">", "&gt;");

            return strMessage;
        }
        #endregion

        #region [ Métodos Internos ] 
        private static string WriteSocket(byte[] data)
        {
            try
            {
                if (client == null || !client.Client.Connected)
				{
					// A new connection is not yet authenticated: the next command authenticates first.
					client = new TcpClient();
					_Authenticated = false;
                    // Timeouts are in milliseconds, so 30000 is 30 seconds.
                    client.ReceiveTimeout = 30000;
                    client.SendTimeout = 30000;
                    client.Connect(ipLocalEndPoint);
                }

                NetworkStream stream = client.GetStream();

                // The payload is copied into a shared 1024-byte buffer followed by a zero byte, so
                // data must be at most 1023 bytes long.
                data.CopyTo(pBufZero, 0);
                pBufZero[data.Length] = (byte)0;
                try
				{
					// The write sends the payload plus its zero terminator, e.g. 40 bytes of XML
					// go out as 41 bytes.
					stream.Write(pBufZero, 0, data.Length + 1);
				}
				catch (IOException)
				{
					// A failed write is retried once on a fresh connection, so a connection that
					// dropped is rebuilt without the caller's help; the next command authenticates
					// first on it.
					client.Close();
					client = new TcpClient();
					_Authenticated = false;
                    client.ReceiveTimeout = 30000;
                    client.SendTimeout = 30000;
					try
					{
                        client.Connect(ipLocalEndPoint);
                        stream = client.GetStream();
						stream.Write(pBufZero, 0, data.Length + 1);
					}
					catch(Exception e)
					{
                        LogFile.StoreError(e);
						return String.Empty;
					}
				}
				catch (Exception e)
				{
                    LogFile.StoreError(e);
					return String.Empty;
				}

                int bytesRead;
                completeMessage.Length = 0;
                // One Read may return only part of a reply, so reading continues until the reply's
                // closing zero byte has come and the stream reports no more data.
                do
                {
                    bytesRead = stream.Read(readBuffer, 0, readBuffer.Length);
                    completeMessage.Append(Encoding.UTF8.GetString(readBuffer, 0, bytesRead));
                    // The short pause lets the rest of a reply arrive before DataAvailable is
                    // checked, so a reply split across packets is read whole.
                    Thread.Sleep(20);
                }
                while (stream.DataAvailable || (bytesRead > 0 && readBuffer[bytesRead - 1] != 0));

                if (completeMessage.Length > 0)
                {
                    // The last received character is dropped before returning, and the shared
                    // builder is cleared for the next reply.
                    string aux = completeMessage.Remove(completeMessage.Length - 1, 1).ToString();
                    completeMessage.Length = 0;
                    return aux;
                }

            }
            catch (Exception e)
            {
                LogFile.StoreError(e); 
                return String.Empty;
            }
            return String.Empty;
        }
        #endregion
    }
}
