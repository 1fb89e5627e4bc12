/*
 * Per-connection socket state: a 2048-byte buffer, an ID drawn from RandomGenerator when the
 * object is created, and the socket.
 */
namespace DBLib
{
    #region Usings

    using System.Net.Sockets;

    #endregion

    public class StateObject
    {
        public const int BufferSize = 2048;
        public readonly byte[] buffer = new byte[BufferSize];
        public readonly int ID = RandomGenerator.GetRandomNumber();
        public Socket workSocket;
    }
}
