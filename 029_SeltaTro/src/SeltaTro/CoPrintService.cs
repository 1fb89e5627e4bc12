/*
 * Factory that creates a PrintService_Proxy from a message and channel, or from a remote service,
 * returned as IPrintService.
 */
namespace SeltaTro
{
using BranoMex.SDK;

public class CoPrintService
{
	public static IPrintService Create(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel)
	{
		return new SeltaTro.PrintService_Proxy(aMessage, aClientChannel);
	}

	public static IPrintService Create(BranoMex.SDK.IRemoteService aRemoteService)
	{
		return new SeltaTro.PrintService_Proxy(aRemoteService);
	}
	
	/// <summary>
	/// Instances hold no state; callers use the static Create overloads.
	/// </summary>
	public CoPrintService() {
	}
}
}
