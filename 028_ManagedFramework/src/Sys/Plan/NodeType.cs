/*
 * Two node kinds: Network is 0, NetworkPC is 1.
 */
namespace ManagedFramework.Sys.Plan
{
	public enum NodeType
    {
		Network,
		NetworkPC
    }
}
