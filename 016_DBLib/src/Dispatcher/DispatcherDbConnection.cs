using System;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;

namespace DBLib.Dispatcher
{
    /// <summary>
    /// Connection to the dispatcher of another terminal (DispatcherServer, TCP port 2201). The connection
    /// string is the terminal's address. Each request and each response is JSON, AES-encrypted, in Base64
    /// and ended by '?'. Requests go to the terminal's application database ("app").
    /// </summary>
    public class DispatcherDbConnection : IDbConnection
    {
        /// <summary>
        /// Send and Close both lock on this object. The whole write-and-read is one locked step, so
        /// request/response pairs on the shared stream cannot interleave.
        /// </summary>
        private readonly object pSyncObject = new object();
        private TcpClient pClient;
        private ConnectionState pState = ConnectionState.Closed;

        public DispatcherDbConnection(string dataSource)
        {
            ConnectionString = dataSource;
            UnderlayConnectionType = ConnectionTypeEnum.NOT_VALID;
        }

        /// <summary>Kind of database behind the dispatcher, read when the connection opens.</summary>
        public ConnectionTypeEnum UnderlayConnectionType { get; private set; }

        public string ConnectionString { get; set; }

        public int ConnectionTimeout { get { return 30; } }

        public string Database { get { return DispatcherConst.NAME_APP; } }

        public ConnectionState State { get { return pState; } }

        /// <summary>
        /// Send connects on demand, so this is also where the first connection is made. If the
        /// dispatcher answers with an error, Check throws and State stays Closed.
        /// </summary>
        public void Open()
        {
            Response response = Check(Send(new Request { Command = "DB_GetDatabaseType", Database = Database }));
            UnderlayConnectionType = (ConnectionTypeEnum)Convert.ToInt32(response.Object);
            pState = ConnectionState.Open;
        }

        /// <summary>Sends one request and waits for its response, connecting first if needed.</summary>
        public Response Send(Request request)
        {
            lock (pSyncObject)
            {
                if (pClient == null)
                {
                    // Both timeouts are 30 * 1000 = 30000 ms, so a stalled peer makes Read or
                    // Write throw instead of blocking.
                    TcpClient client = new TcpClient { ReceiveTimeout = ConnectionTimeout * 1000, SendTimeout = ConnectionTimeout * 1000 };
                    client.Connect(ConnectionString, DispatcherConst.DISPATCHER_PORT);
                    // pClient is assigned only after Connect succeeds. A failed connect leaves it
                    // null, and the next Send tries again.
                    pClient = client;
                }

                NetworkStream stream = pClient.GetStream();
                string json = JsonConvert.SerializeObject(request, Formatting.None, DispatcherConst.StandardJsonSettings);
                byte[] data = Encoding.UTF8.GetBytes(DispatcherEncryption.EncryptString(json) + DispatcherConst.STOP_CHAR);
                stream.Write(data, 0, data.Length);

                StringBuilder answer = new StringBuilder();
                byte[] buffer = new byte[StateObject.BufferSize];
                // A response may arrive in several reads, so reading continues until the last
                // received character is the stop character.
                while (answer.Length == 0 || answer[answer.Length - 1] != DispatcherConst.STOP_CHAR)
                {
                    int read = stream.Read(buffer, 0, buffer.Length);
                    // Zero bytes means the peer closed the connection before sending the stop
                    // character.
                    if (read <= 0)
                        throw new IOException("Dispatcher: connection closed by " + ConnectionString);
                    answer.Append(Encoding.UTF8.GetString(buffer, 0, read));
                }
                // The stop character is dropped before decrypting.
                string plain = DispatcherEncryption.DecryptString(answer.ToString(0, answer.Length - 1));
                return JsonConvert.DeserializeObject<Response>(plain, DispatcherConst.StandardJsonSettings);
            }
        }

        /// <summary>Throws the dispatcher's error message when the response is an error.</summary>
        internal static Response Check(Response response)
        {
            // On an error response the message is carried in Object.
            if (response.ObjectType == "ERROR")
                throw new DataException("Dispatcher: " + response.Object);
            return response;
        }

        private bool SendDbCommand(DatabaseCommandType type)
        {
            // Returns Status without going through Check, so an error response gives its Status
            // instead of throwing.
            return Send(new Request { Command = "DB_Command", Database = Database, DbCommand = type }).Status;
        }

        public bool GetDbControl(string ipRequesting)
        {
            return SendDbCommand(DatabaseCommandType.GET_WEIGHT_CTRL);
        }

        public bool ReleaseDbControl(string ipRequesting)
        {
            return SendDbCommand(DatabaseCommandType.RELEASE_WEIGHT_CTRL);
        }

        public IDbTransaction BeginTransaction()
        {
            return new DispatcherDbTransaction(this);
        }

        public IDbTransaction BeginTransaction(IsolationLevel il)
        {
            // The isolation level is ignored.
            return BeginTransaction();
        }

        public void ChangeDatabase(string databaseName)
        {
            // Database is always the application database.
            throw new NotSupportedException();
        }

        public IDbCommand CreateCommand()
        {
            return new DispatcherDbCommand { Connection = this };
        }

        public void Close()
        {
            // Nulling pClient makes the next Send reconnect. A second Close only resets the state
            // again.
            lock (pSyncObject)
            {
                if (pClient != null)
                    pClient.Close();
                pClient = null;
                pState = ConnectionState.Closed;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
