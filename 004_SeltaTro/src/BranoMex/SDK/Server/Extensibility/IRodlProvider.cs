/*
 * Lets an extension supply Rodls as a non-generic ICollection, so callers cannot tell the element
 * type from this contract.
 */
using System.Collections.Generic;
using BranoMex.SDK.Server;
using System.Collections;
using BranoMex.InternetPack.Http;

namespace BranoMex.SDK.Server.Extensibility
{
  public interface IRodlProvider
  {
    ICollection GetRodls();
  }
}
