/*
 * Internal callback that receives an event name and its argument as strings.
 */
namespace ManagedFramework.Sys
{
	internal interface IEventNotified
	{
		void EventNotified(string eventName, string eventArgument);
	}
}
