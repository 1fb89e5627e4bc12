/*
 * Client side of the remote device protocol: holds one TCP socket to the host named in
 * ConnectionString and runs one request–answer exchange at a time. Open connects once. SendCommand
 * frames each request as "code:data" between START_CHAR and STOP_CHAR with TcpServer.WriteMessage,
 * then reads the framed answer with TcpServer.ReadMessage. Commands and the control requests
 * created here all go through SendCommand. Because pSyncObject is held for the whole
 * write-then-read pair, callers on different threads never receive each other's answers.
 */
using System;
using System.Data;
using System.IO;
using System.Net.Sockets;

namespace DBLib.RemoteDevice
{
    /// <summary>
    /// Connection to a legacy device that serves its SQL CE database (RemoteDeviceManager, port 2101).
    /// The connection string is the device's address.
    /// </summary>
    public class RemoteDeviceConnection : IDbConnection
    {
        /// <summary>
        /// ReadMessage restarts at a start byte and ends at a stop byte, so request and answer text
        /// must not contain these two characters.
        /// </summary>
        public const char START_CHAR = (char)1;
        public const char STOP_CHAR = (char)4;
        /// <summary>Separates the SQL text, the rows to skip and the rows to take of a READER request.</summary>
        public const char RANGE_SEPARATOR_CHAR = (char)0x1D;
        /// <summary>Separates the fields of a record in a READER answer.</summary>
        public const char UNIT_SEPARATOR_CHAR = (char)0x1F;
        /// <summary>Ends each record (names, types, rows) of a READER answer.</summary>
        public const char RECORD_SEPARATOR_CHAR = (char)0x1E;

        /// <summary>
        /// Guards pClient, pInput and each full exchange.
        /// </summary>
        private readonly object pSyncObject = new object();
        private TcpClient pClient;
        /// <summary>
        /// Reads go through this buffer while writes go straight to the socket stream. The buffer
        /// is kept across calls so that bytes read ahead stay available for the next answer.
        /// </summary>
        private BufferedStream pInput;

        public RemoteDeviceConnection(string dataSource)
        {
            // The address is passed as the host to TcpClient.Connect.
            ConnectionString = dataSource;
        }

        public string ConnectionString { get; set; }

        /// <summary>
        /// Used in seconds: Open multiplies it by 1000 for both the send and the receive timeout,
        /// giving 30000 ms.
        /// </summary>
        public int ConnectionTimeout { get { return 30; } }

        public string Database { get { return string.Empty; } }

        public ConnectionState State
        {
            // Reports only whether Open succeeded and Close has not run since; a socket closed by
            // the device still shows Open.
            get { return pClient == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public void Open()
        {
            lock (pSyncObject)
            {
                // A second Open on an open connection does nothing.
                if (pClient != null)
                    return;
                TcpClient client = new TcpClient { ReceiveTimeout = ConnectionTimeout * 1000, SendTimeout = ConnectionTimeout * 1000 };
                // If Connect throws, pClient is still null, so State stays Closed and Open can be
                // called again.
                client.Connect(ConnectionString, TcpServer.PORT);
                pInput = new BufferedStream(client.GetStream());
                // Set last so that a connection counts as open only once the stream is ready.
                pClient = client;
            }
        }

        /// <summary>Sends one request to the device and returns its answer.</summary>
        internal string SendCommand(int requestType, string data)
        {
            lock (pSyncObject)
            {
                if (pClient == null)
                    throw new InvalidOperationException("RemoteDevice: connection not open.");
                // For example, a non-query "DELETE FROM T" goes out as 0x01 "7:DELETE FROM T"
                // 0x04.
                TcpServer.WriteMessage(pClient.GetStream(), START_CHAR, STOP_CHAR, requestType + ":" + data);
                string answer = TcpServer.ReadMessage(pInput, START_CHAR, STOP_CHAR);
                // Null means the device closed the stream before a full answer arrived. State
                // still reports Open until Close is called.
                if (answer == null)
                    throw new IOException("RemoteDevice: connection closed by " + ConnectionString);
                return answer;
            }
        }

        public bool GetDbControl(string ipRequesting)
        {
            // Control is granted only if the answer is exactly "True"; any other text, including
            // "true", gives false.
            return SendCommand(RequestType.GET_DBCONTROL, ipRequesting) == bool.TrueString;
        }

        public bool ReleaseDbControl(string ipRequesting)
        {
            return SendCommand(RequestType.RELEASE_DBCONTROL, ipRequesting) == bool.TrueString;
        }

        public IDbTransaction BeginTransaction()
        {
            return new RemoteDeviceTransaction(this);
        }

        public IDbTransaction BeginTransaction(IsolationLevel il)
        {
            // The isolation level is ignored.
            return BeginTransaction();
        }

        public void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public IDbCommand CreateCommand()
        {
            // Each command is bound to this connection, so its Execute methods send through
            // SendCommand.
            return new RemoteDeviceCommand { Connection = this };
        }

        public void Close()
        {
            lock (pSyncObject)
            {
                if (pClient != null)
                    pClient.Close();
                // Close can be called more than once, and a later Open builds a new socket and
                // buffer.
                pClient = null;
            }
        }

        public void Dispose()
        {
            // Same as Close, so a disposed connection can still be opened again.
            Close();
        }
    }
}
