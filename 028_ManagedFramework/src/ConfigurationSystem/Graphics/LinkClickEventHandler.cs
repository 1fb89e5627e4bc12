/*
 * Delegate for handlers that receive the event source and a column name string.
 */
namespace ManagedFramework.ConfigurationSystem.Graphics
{
	public delegate void LinkClickEventHandler(object source, string columnName);
}
