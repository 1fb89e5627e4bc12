/*
 * Lets an HTTP dispatcher attach itself to a server and claim a URL prefix. Assigning Server
 * unregisters the dispatcher from any previous server and registers it with the new one. Path
 * holds a normalized prefix that CanHandlePath tests incoming paths against, and subclasses supply
 * Process. CustomCrossOriginEventArgs carries an allowed-origin value that defaults to "*".
 */
using System;
using System.IO;

namespace BranoMex.SDK.Server
{
    public class CustomCrossOriginEventArgs : EventArgs
    {
      public CustomCrossOriginEventArgs()
      {
        AllowOrigin = "*";
      }

      private String fAllowOrigin;
      public string AllowOrigin
      {
        get { return fAllowOrigin; }
        set { fAllowOrigin = value; }
      }
    }

    public abstract class ExtendedHttpDispatcher : System.ComponentModel.Component, IDisposable, IHttpDispatcher
    {
      private IHttpServer fServer;

      public abstract void Process(IHttpRequest request, IHttpResponse response, Stream requestData, Stream responseData);

      public IHttpServer Server
      {
        get { return fServer; }
        set
        {
          if (fServer != null)
            fServer.Unregister(this);
          fServer = value;
          if (fServer != null)
            fServer.Register(this);
        }
      }

      private string fPath = "/";
      [System.ComponentModel.Category("Options")]
      public string Path
      {
        get { return fPath; }
        set
        {
          // A null or relative path is rejected, and a missing trailing slash is added, so "/api"
          // is stored as "/api/".
          if (value == null || !value.StartsWith("/"))
            throw new ArgumentException("Path should start with '/'", "value");
          if (!value.EndsWith("/"))
            value += "/";
          fPath = value;
        }
      }

      public ExtendedHttpDispatcher()
        : base()
      { }

      public virtual bool CanHandlePath(string path)
      {
        // Appending the slash before the prefix test makes "/api" match the stored "/api/", while
        // "/apix" becomes "/apix/" and does not match.
        if (!path.EndsWith("/"))
          path += "/";

        return path.StartsWith(fPath);
      }

      public void NotifyDispose()
      {
        // Drops the server reference without calling Unregister, so a later Dispose skips
        // unregistering.
        fServer = null;
      }

      protected override void Dispose(bool disposing)
      {
        if (fServer != null && disposing)
        {
          fServer.Unregister(this);
          fServer = null;
        }
        base.Dispose(disposing);
      }
    }
}
