/*
 * Six display levels with implicit values 0 to 5, BASE being 0.
 */
namespace ManagedFramework.ConfigurationSystem
{
	public enum DisplayLevelEnum
	{
		BASE,
		ADVANCED,
		SETUP,
		HIDDEN,
		RESERVED,
		VOLATILE
	}
}
