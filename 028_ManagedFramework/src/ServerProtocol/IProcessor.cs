/*
 * Internal contract turning a request string, IP address and port into a reply string.
 */
namespace ManagedFramework.ServerProtocol
{
	internal interface IProcessor
	{
		string Process(string request, string ipAddress, int port);
	}
}
