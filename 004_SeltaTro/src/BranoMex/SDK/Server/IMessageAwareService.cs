/*
 * Gives a service a settable property that holds an IMessage.
 */
namespace BranoMex.SDK.Server
{
  public interface IMessageAwareService
  {
    IMessage Message { get; set; }
  }
}
