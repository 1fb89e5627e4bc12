/*
 * Event data holding one AllowOrigin string, which starts as "*" and which any handler can replace
 * through the public setter.
 */
using System;

namespace BranoMex.SDK
{
  namespace Server
  {
    #region " CustomCrossOriginEventArgs "

    public class CustomCrossOriginEventArgs : EventArgs
    {
      private String fAllowOrigin;
      
      public CustomCrossOriginEventArgs()
      {
        AllowOrigin = "*";
      }

      public String AllowOrigin
      {
        get
        {
          return fAllowOrigin;
        }
        set
        {
          fAllowOrigin = value;
        }
      }
    }
    #endregion
  }
}
