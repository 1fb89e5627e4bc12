/*
 * Gives a service a settable property through which server channel info can be assigned to it.
 */
namespace BranoMex.SDK.Server
{
  public interface IChannelAwareService
  {
    IServerChannelInfo ServerChannel { get; set; }    
  }
}
