/*
 * Factory that builds a SettingsService_Proxy from a message and channel or from a remote service,
 * returning it as ISettingsService.
 */
namespace SeltaTro
{
using BranoMex.SDK;

public class CoSettingsService
{
	public static ISettingsService Create(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel)
	{
		return new SeltaTro.SettingsService_Proxy(aMessage, aClientChannel);
	}

	public static ISettingsService Create(BranoMex.SDK.IRemoteService aRemoteService)
	{
		return new SeltaTro.SettingsService_Proxy(aRemoteService);
	}
	
	/// <summary>
	/// The static Create methods do the work; an instance carries no state.
	/// </summary>
	public CoSettingsService() {
	}
}
}
