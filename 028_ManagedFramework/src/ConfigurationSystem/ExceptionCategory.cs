/*
 * Two category codes, GENERIC 53 and PARSER 54; distinct from ManagedFramework.ExceptionCategory
 * despite the same name.
 */
namespace ManagedFramework.ConfigurationSystem
{
	public enum ExceptionCategory
	{
		GENERIC = 53,
		PARSER = 54
	}
}
