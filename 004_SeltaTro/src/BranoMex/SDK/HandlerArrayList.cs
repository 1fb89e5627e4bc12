/*
 * A list of event sinks usable wherever IROEventSinkHandlers is expected.
 */
using System.Collections.Generic;

namespace BranoMex.SDK
{
  public class HandlerArrayList : List<IROEventSink>, IROEventSinkHandlers
  {
    public HandlerArrayList(): base() { }
  }
}
