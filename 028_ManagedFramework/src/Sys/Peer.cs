/*
 * Mutable struct holding an IP address string and two int port numbers.
 */
namespace ManagedFramework.Sys
{
	public struct Peer
	{
		public string ipAddress;
		public int signalPort;
		public int remotePort;
	}
}
