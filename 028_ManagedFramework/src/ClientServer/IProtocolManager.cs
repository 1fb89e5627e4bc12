/*
 * Contract of two methods, Parse and Process, each mapping received string data to a string.
 */
namespace ManagedFramework.ClientServer
{
	public interface IProtocolManager
	{
		string Parse(string dataReceived);
		string Process(string dataReceived);
	}
}
