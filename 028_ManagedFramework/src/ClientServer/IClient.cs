/*
 * Contract for a client: Send passes a request string with an IProtocolManager and returns a
 * string.
 */
namespace ManagedFramework.ClientServer
{
	public interface IClient
	{
		string Send(IProtocolManager protocolManager, string request);
		void Close();
		string ErrorMessage { get; }
		bool Test();
	}
}
