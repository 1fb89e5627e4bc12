/*
 * Mutable value type holding a name, a caption and a one-byte code.
 */
namespace ManagedFramework.KeyManager
{
	public struct ServiceInfo
	{
		public string Name;
		public string Caption;
		public byte Code;
	}
}
