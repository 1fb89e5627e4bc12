/*
 * Event targets given as an explicit array of recipient Guids.
 */
using System;

namespace BranoMex.SDK.Server
{
  public interface IRecipientListEventTargets : IEventTargets
  {
    Guid[] Recipients { get; }
  }
}
