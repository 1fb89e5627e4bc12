/*
 * Message contract with settable EventIndex, event name and argument string.
 */
using ManagedFramework.Sys;

namespace ManagedFramework.Utility.Queue
{
	public interface IMessage
	{
		EventIndex Index { get; set; }
		string EventName { get; set; }
		string Argument { get; set; }
	}
}
