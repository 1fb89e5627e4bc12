/*
 * Extends IExecuteCommands with an Execute overload that also takes an argument of type T.
 */
namespace ManagedFramework.Command
{
	public interface IParameterCommand<T> : IExecuteCommands
	{
		string Execute(string senderIP, T args);
	}
}
