/*
 * Hands out IROService instances for a client Guid and takes them back with that Guid. It also
 * exposes the service type, the service name and the invoker type.
 */
using System;

namespace BranoMex.SDK.Server
{
  public interface IClassFactory
  {
    IROService AcquireInstance(Guid iClientID);
    void ReleaseInstance(Guid iClientID, IROService iInstance);

    Type ServiceClass { get; }
    String ServiceName { get; }
    Type InvokerClass { get; }
  }
}
