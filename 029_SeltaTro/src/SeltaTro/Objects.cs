/*
 * Static factories that build the database and file service proxies, from either a message plus
 * client channel or a remote service, and return them typed as their interfaces; none of these
 * factories passes an interface name override.
 */
using BranoMex.SDK;

namespace SeltaTro
{
	public class CoDatabaseService
	{
		public static IDatabaseService Create(IMessage aMessage, IClientChannel aClientChannel)
		{
			return new DatabaseService_Proxy(aMessage, aClientChannel);
		}
		
		public static IDatabaseService Create(IRemoteService aRemoteService)
		{
			return new DatabaseService_Proxy(aRemoteService);
		}

	}

	public class CoFileService
	{
		public static IFileService Create(IMessage aMessage, IClientChannel aClientChannel)
		{
			return new FileService_Proxy(aMessage, aClientChannel);
		}
		
		public static IFileService Create(IRemoteService aRemoteService)
		{
			return new FileService_Proxy(aRemoteService);
		}
	}
}
