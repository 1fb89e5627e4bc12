using System;
using System.Net;
using BranoMex.InternetPack.Http;
namespace BranoMex.SDK.Server
{
  /// <summary>
  /// Exposes one Internet Pack HTTP request and response through the SDK's generic request, header
  /// and response interfaces.
  /// </summary>
  public class IpHttpServerChannelInfo : IpServerChannelInfo, IHttpRequest, IHttpHeader, IHttpResponse
  {
    private HttpServerRequest fRequest;
    private HttpServerResponse fResponse;

    /// <summary>
    /// Null until the first auth property read, then holds the parsed result so the header is
    /// decoded only once.
    /// </summary>
    private bool? fUsesAuth;
    private string fAuthUsername, fAuthPassword;
    private ResponseWrapper fResponseWrapper;

    public IpHttpServerChannelInfo(ServerChannel aServerChannel, InternetPack.Connection aConnection, HttpServerRequest aRequest, HttpServerResponse aResponse)
      : base(aServerChannel, aConnection)
    {
      fRequest = aRequest;
      fResponse = aResponse;
    }

    ///<summary>
    /// Gets the &lt;see cref="HttpServerRequest" cref="Request"/> object used to intialize this
    ///  HttpServerRequestMessage.
    ///</summary>
    ///<value></value>
    public HttpServerRequest Request
    {
      get { return fRequest; }
    }

    ///<summary>
    /// Gets the &lt;see cref="HttpServerResponse" cref="Response"/> object used to intialize this
    ///  HttpServerResponseMessage.
    ///</summary>
    ///<value></value>
    public HttpServerResponse Response
    {
      get { return fResponse; }
    }

    private void InitAuth()
    {
      string lTmp = fRequest.Header.GetHeaderValue("Authorization");

      // Only the Basic scheme is recognised; any other or missing scheme counts as no
      // authentication.
      if (string.IsNullOrEmpty(lTmp) || !lTmp.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
      {
        fUsesAuth = false;
        return;
      }

      // Six is the length of "Basic "; malformed base64 throws here and leaves fUsesAuth unset, so
      // the next read retries.
      byte[] lTmpBytes = System.Convert.FromBase64String(lTmp.Substring(6).Trim());
      lTmp = System.Text.Encoding.UTF8.GetString(lTmpBytes, 0, lTmpBytes.Length);
      // Splitting into at most two parts keeps any colons after the first inside the password,
      // e.g. "bob:a:b" gives user "bob", password "a:b".
      string[] lTmp2 = lTmp.Split(new char[] { ':' }, 2);
      // A decoded value without a colon counts as no authentication.
      if (lTmp2.Length != 2)
      {
        fUsesAuth = false;
        return;
      }

      fUsesAuth = true;
      fAuthUsername = lTmp2[0];
      fAuthPassword = lTmp2[1];
    }

    ///<summary>
    /// Gets a flag indicating whether or not this request uses authentication.
    /// Setting this property has no effect.
    ///</summary>
    ///<value></value>
    public bool UsesAuthentication
    {
      get
      {
        if (!fUsesAuth.HasValue) InitAuth();
        return fUsesAuth.Value;
      }
      set
      {

      }
    }

    ///<summary>
    /// Gets the username value specified when this request was initiated. This value is only
    ///  valid and non-null when the &lt;see cref="UsesAuthentication" cref="UsesAuthentication"/>
    ///  property is set.
    ///</summary>
    ///<value></value>
    public string AuthUsername
    {
      get
      {
        if (!fUsesAuth.HasValue) InitAuth();
        return fAuthUsername;
      }
      set
      {

      }
    }

    ///<summary>
    /// Gets the password value specified when this request was initiated. This value is only
    ///  valid and non-null when the &lt;see cref="UsesAuthentication" cref="UsesAuthentication"/>
    ///  property is set.
    ///</summary>
    ///<value></value>
    public string AuthPassword
    {
      get
      {
        if (!fUsesAuth.HasValue) InitAuth();
        return fAuthPassword;
      }
      set
      {

      }
    }

    /// <summary>
    /// Returns the Verb used for this HTTP request.
    /// </summary>
    public string Method
    {
      get { return fRequest.Header.RequestType; }
    }

    /// <summary>
    /// Returns the HTTP header of the request; can be used to query the header in a generic fashion for non-Rtm specific header values.
    /// </summary>
    public IHttpHeader Header
    {
      // The request header view is this object itself, through its indexer.
      get { return this; }
    }

    /// <summary>
    /// Gets the path of the request.
    /// </summary>
    public string TargetUrl
    {
      get { return fRequest.Path; }
      set { }
    }

    /// <summary>
    /// Gets the content type of the Request - easy/quick access to checking the content type for XML, SOAP or other types of RTM messages
    /// </summary>
    public string ContentType
    {
      get
      {
        HttpHeader lHttpHeader = fRequest.Header["Content-Type"];
        return lHttpHeader == null ? null : lHttpHeader.Value;
      }
    }

    public string GetQueryString(string val)
    {
      if (fRequest.QueryString.ContainsKey(val))
        return fRequest.QueryString[val];
      return null;
    }

    string IHttpRequest.QueryString
    {
      get
      {
        string lTmp = fRequest.Header.RequestPath;
        // Returns the raw text after the first "?", or null when the path has none.
        int lTmp2 = lTmp.IndexOf("?");
        if (lTmp2 > -1)
        {
          return lTmp.Substring(lTmp2 + 1);
        }
        return null;
      }
    }

    string IHttpRequest.ToString()
    {
      return fRequest.Header.ToString();
    }

    /// <summary>
    /// Gets the specified HTTP Header; setting has no effect.
    /// </summary>
    /// <param name="aName">Name of header to get.</param>
    /// <returns>Returns header value for specified Header.</returns>
    public string this[string aName]
    {
      get
      {
        // Unknown headers read as null rather than throwing.
        HttpHeader lHttpHeader = fRequest.Header[aName];
        return lHttpHeader == null ? null : lHttpHeader.Value;
      }
      set
      {
      }
    }

    IHttpHeader IHttpResponse.Header
    {
      get
      {
        // The response header wrapper is created lazily and reused on later reads.
        if (fResponseWrapper == null)
          fResponseWrapper = new ResponseWrapper(fResponse);
        return fResponseWrapper;
      }
    }

    int IHttpResponse.Code
    {
      get { return fResponse.Code; }
      set { fResponse.Code = value;}
    }

    string IHttpResponse.ContentType
    {
      get { return fResponse.Header.GetHeaderValue("Content-Type"); }
      set { fResponse.Header.SetHeaderValue("Content-Type", value); }
    }

    string IHttpResponse.Status
    {
      get { return fResponse.ResponseText; }
      set { fResponse.ResponseText = value; }
    }

    /// <summary>
    /// Adapts response headers to IHttpHeader; unlike the request indexer, setting here writes the
    /// header.
    /// </summary>
    class ResponseWrapper : IHttpHeader
    {
      private HttpServerResponse fResponse;

      public ResponseWrapper(HttpServerResponse aResponse)
      {
        fResponse = aResponse;
      }
      #region IHttpHeader Members

      public string this[string aName]
      {
        get
        {
          return fResponse.Header.GetHeaderValue(aName);
        }
        set
        {
          fResponse.Header.SetHeaderValue(aName, value);
        }
      }

      #endregion
    }
  }
}
