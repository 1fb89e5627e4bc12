/*
 * Four access levels numbered from 1, so BASE is 1 and READONLY is 4.
 */
namespace ManagedFramework.ConfigurationSystem
{
	public enum AccessLevelEnum
	{
		BASE = 1,
		ADVANCED,
		SETUP,
		READONLY
	}
}
