/*
 * Factory that builds an ApplicationService_Proxy from either a message plus client channel or a
 * remote service, and returns it typed as IApplicationService.
 */
namespace SeltaTro
{
using BranoMex.SDK;

public class CoApplicationService
{
	public static IApplicationService Create(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel)
	{
		return new SeltaTro.ApplicationService_Proxy(aMessage, aClientChannel);
	}

	public static IApplicationService Create(BranoMex.SDK.IRemoteService aRemoteService)
	{
		return new SeltaTro.ApplicationService_Proxy(aRemoteService);
	}
	
	/// <summary>
	/// The factory methods are static; this constructor builds an instance with no state.
	/// </summary>
	public CoApplicationService() {
	}
}
}
