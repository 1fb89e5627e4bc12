/*
 * SEND_EVENT is 0 and CLOSE_MANAGER explicitly 2, leaving 1 unused.
 */
namespace ManagedFramework.Sys
{
	public enum EventIndex
	{
		SEND_EVENT,
		CLOSE_MANAGER = 2
	}
}
