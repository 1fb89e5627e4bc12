/*
 * Holds per-server limits: whether security is enforced, a request size cap of 512 * 1024 = 524288
 * by default, and a request time of 60 by default. The constructor sets the same defaults that the
 * field initializers and DefaultValue attributes state, so designer serialization skips values
 * left unchanged.
 */
using System;
using System.ComponentModel;
 
namespace BranoMex.SDK.Server {
  public class ServerSecurityOptions {
    private bool fEnforceSecurity	  = true;
    private int fMaxRequestSize = 512 * 1024; // Default 512k       
    private int fMaxRequestTime = 60; // 60 seconds per default     
    
    #region Construction
    public ServerSecurityOptions() : this(true) {}
    
    public ServerSecurityOptions(bool aEnforce) {
      EnforceSecurity = aEnforce;      
      MaxRequestSize = 512 * 1024; // Default 512k       
      MaxRequestTime = 60; // 60 seconds per default         
    }      
    #endregion
    
    [DefaultValue(true)]
    public bool EnforceSecurity {
      get { return fEnforceSecurity; } 
      set { fEnforceSecurity = value; }
    }   
    
    [DefaultValue(512 * 1024)]
    public int MaxRequestSize {
      get { return fMaxRequestSize; }
      set { fMaxRequestSize = value; }
    }
    
    [DefaultValue(60)]
    public int MaxRequestTime {
      get { return fMaxRequestTime; }
      set { fMaxRequestTime = value; }
    }
    
    /// <summary>
    /// Always throws a plain Exception, so it never returns normally.
    /// </summary>
    public void ThrowMessageSizeExceededException(long aSize) {
      throw new Exception(String.Format("Maximum message size exceeded."));
    }
  }                                  
}
