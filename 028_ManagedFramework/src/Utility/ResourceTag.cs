/*
 * Five resource tags, implicitly 0 (RESOURCE) to 4 (IMAGE).
 */
namespace ManagedFramework.Utility
{
	public enum ResourceTag
	{
		RESOURCE,
		PARAMETER,
		FUNCTION,
		BITMAP,
		IMAGE
	}
}
