/*
 * Factory contract creating an IProtocolManager for an IP address, port and remote port.
 */
using ManagedFramework.ClientServer;

namespace ManagedFramework.TcpIp
{
	public interface IProtocolProvider
	{
		IProtocolManager CreateProtocol(string ipAddress, int port, int remotePort);
	}
}
