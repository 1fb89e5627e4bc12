using ManagedFramework.ClientServer;
using ManagedFramework.TcpIp;

namespace ManagedFramework.ServerProtocol
{
    /// <summary>
    /// Gives the protocol of the framework's own servers (MF, and DBSERVER served in-process):
    /// one ProtocolManager for each connection.
    /// </summary>
    public class ProtocolProviderFactory
    {
        private static readonly ProtocolProviderFactory instance = new ProtocolProviderFactory();

        public static ProtocolProviderFactory Instance
        {
            get { return instance; }
        }

        public IProtocolProvider GetProtocolProvider(int port)
        {
            return new ProtocolProvider();
        }

        private class ProtocolProvider : IProtocolProvider
        {
            public IProtocolManager CreateProtocol(string ipAddress, int port, int remotePort)
            {
                return new ProtocolManager(ipAddress, port, remotePort);
            }
        }
    }
}
