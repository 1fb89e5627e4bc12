/*
 * Event targets that decide, for each client Guid, whether it is a valid recipient.
 */
using System;

namespace BranoMex.SDK.Server
{
  public interface ISelectiveEventTargets : IEventTargets
  {
    bool IsValidRecipient(Guid g);                    
  }
}
