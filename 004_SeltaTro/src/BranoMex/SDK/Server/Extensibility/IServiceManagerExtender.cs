/*
 * Lets an extension return the IClassFactory to use for a given service name.
 */
using BranoMex.SDK.Server;

namespace BranoMex.SDK.Server.Extensibility
{
  public interface IServiceManagerExtender
  {
    IClassFactory GetClassFactory(string aServiceName);
  }
}
