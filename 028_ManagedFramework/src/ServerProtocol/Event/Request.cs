/*
 * Mutable struct pairing request text with an IP address string.
 */
namespace ManagedFramework.ServerProtocol.Event
{
	public struct Request
	{
		public string text;
		public string ipAddress;
	}
}
