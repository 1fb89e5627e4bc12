using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace LanraBex.Client.Connection
{
    /// <summary>
    /// A socket to the UMF server that passes one command through and returns its reply as it
    /// came; both travel as zero-terminated frames.
    /// </summary>
    public class ConnectionObj
    {
        private readonly IPEndPoint endPoint;
        private readonly int timeout;
        private TcpClient client;

        public string Key { get; private set; }

        public ConnectionObj(IPAddress ipAddress, int port, string key, long timeout)
        {
            endPoint = new IPEndPoint(ipAddress, port);
            Key = key;
            this.timeout = (int)timeout;
        }

        public bool isConnected()
        {
            return client != null && client.Connected;
        }

        public void Connect()
        {
            client = new TcpClient { ReceiveTimeout = timeout, SendTimeout = timeout };
            client.Connect(endPoint);
        }

        public void Disconnect()
        {
            if (client != null) client.Close();
            client = null;
        }

        public string sendCommand(string command)
        {
            NetworkStream stream = client.GetStream();
            byte[] data = Encoding.UTF8.GetBytes(command + "\0");
            stream.Write(data, 0, data.Length);
            MemoryStream reply = new MemoryStream();
            int b;
            while ((b = stream.ReadByte()) > 0) reply.WriteByte((byte)b);
            return Encoding.UTF8.GetString(reply.ToArray());
        }
    }

    /// <summary>
    /// The open UMF connections by "ip:port", and the one in use.
    /// </summary>
    public class ConnectionMng
    {
        public static readonly ConnectionMng Instance = new ConnectionMng();

        public Dictionary<string, ConnectionObj> connections = new Dictionary<string, ConnectionObj>();
        public ConnectionObj Current;
    }
}
