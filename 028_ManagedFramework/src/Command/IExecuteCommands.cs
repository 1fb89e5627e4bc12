/*
 * Command contract whose Execute takes the sender's IP string and returns a string.
 */
namespace ManagedFramework.Command
{
	public interface IExecuteCommands
	{
		string Execute(string senderIP);
	}
}
