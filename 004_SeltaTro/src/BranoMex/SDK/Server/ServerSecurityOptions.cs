/*
 * Holds a server's request limits: whether security is enforced, the maximum request size and the
 * maximum request time.
 */
using System;
using System.ComponentModel;

namespace BranoMex.SDK.Server
{
    public class ServerSecurityOptions
    {
       private bool fEnforceSecurity;
       private int fMaxRequestSize;
       private int fMaxRequestTime;

       /// <summary>
       /// The parameterless form turns enforcement on.
       /// </summary>
       public ServerSecurityOptions() : this(true) { }

       public ServerSecurityOptions(bool aEnforce)
       {
          EnforceSecurity = aEnforce;
          MaxRequestSize = 512 * 1024;
          MaxRequestTime = 60;
       }

       [DefaultValue(true)]
       public bool EnforceSecurity
       {
          get { return fEnforceSecurity; }
          set { fEnforceSecurity = value; }
       }

       /// <summary>
       /// Each DefaultValue matches the value the constructor sets (512 * 1024 = 524288 here), so
       /// designers treat these values as unchanged.
       /// </summary>
       [DefaultValue(512 * 1024)]
       public int MaxRequestSize
       {
          get { return fMaxRequestSize; }
          set { fMaxRequestSize = value; }
       }

       [DefaultValue(60)]
       public int MaxRequestTime
       {
          get { return fMaxRequestTime; }
          set { fMaxRequestTime = value; }
       }

       public void ThrowMessageSizeExceededException(long aSize)
       {
          throw new Exception(String.Format("Maximum message size exceeded."));
       }
    }
}
