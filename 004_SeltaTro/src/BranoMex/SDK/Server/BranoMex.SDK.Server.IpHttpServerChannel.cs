/*
 * Serves the channel over an embedded HTTP server. The constructor creates the HttpServer on port
 * 8099 and routes each request to HandleHttpRequest, and opening or closing the channel opens or
 * closes that server. A request is first checked for a cross-origin preflight, then its path is
 * split into a service name and a remainder. A matching message dispatcher reads the POST body
 * into a cloned message, dispatches it and writes the reply, while an extended dispatcher gets raw
 * streams. Anything else falls to OnHttpRequest, the built-in pages, RODL, the client access
 * policy or a service that supplies its own content, and failures become 500 replies.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using BranoMex.SDK;
using BranoMex.SDK.Server;
using BranoMex.SDK.Helpers;
using BranoMex.InternetPack.Http;

namespace BranoMex.SDK.Server 
{
	[ServerChannel]
    [Default]
    [DefaultClientChannel(typeof(IpHttpClientChannel))]
    public class IpHttpServerChannel : HttpServerChannel, IZeroConfServerChannel, IServerChannel, IChannel, IHttpServer {
		private const Int32 DEFAULT_PORT = 8099;

		private HttpServer fHttpServer;
	
		/// <summary>
		/// The handler is attached once here, so requests reach HandleHttpRequest whenever the
		/// server is open.
		/// </summary>
		public IpHttpServerChannel() : base(true) {
			fHttpServer = new HttpServer();
			fHttpServer.Port = DEFAULT_PORT;
			fHttpServer.ServerName = DEFAULT_SERVER_NAME;
			fHttpServer.OnHttpRequest += new BranoMex.InternetPack.Http.OnHttpRequestHandler(HandleHttpRequest);
		}
		
		public IpHttpServerChannel(System.ComponentModel.IContainer aContainer) : this() {
			aContainer.Add(this);
		}

		[Category("Server")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HttpServer HttpServer {
			get { return fHttpServer;  }
		}
		
		[Category("Server")]
		[DefaultValue(DEFAULT_PORT)]
		public Int32 Port {
			get { return HttpServer.Port; }
			set { HttpServer.Port = value; }
		}

		[Category("Server")]
		[DefaultValue(true)]
		public Boolean KeepAlive {
			get { return fHttpServer.KeepAlive; }
			set { fHttpServer.KeepAlive = value; }
		}

		/// <summary>
		/// ServerChannel.Active calls this only on a change of state, between the BeforeOpen and
		/// AfterOpen events.
		/// </summary>
		protected override void DoOpen() {
			fHttpServer.Open();
		}

		protected override void DoClose() {
			fHttpServer.Close();
		}

        /// <summary>
        /// Builds a RODL reply. OnGetRodl may supply the stream, otherwise the system RODL is used,
        /// and OnAdjustRodl may then change it. If the dispatcher's message can convert RODL, the
        /// stream is converted for targetServiceName, the original is closed and
        /// OnAdjustConvertedRodl sees the result. With a null dispatcher, as for the /rodl path,
        /// the unconverted stream is sent.
        /// </summary>
        private void SendRodl(OnHttpRequestArgs ea, MessageDispatcher aDispatcher, string targetServiceName) {
            ea.Response.Header.SetHeaderValue("Server", fHttpServer.ServerName);
            ea.Response.Header.ContentType = "text/xml";
            ea.Response.CloseStream = true;
            Stream stream = null;
            TriggerOnGetRodl(ea.Request, ref stream);
            if (stream == null) stream = RodlResource.GetSystemRodl();
            TriggerOnAdjustRodl(ea.Request, ref stream);

            if 
                (
                    (aDispatcher != null &&
                        aDispatcher.Message is IRodlConverter)
                )
            {
                string contentType;
                Stream newStream = ((IRodlConverter)aDispatcher.Message).Convert(stream, targetServiceName, out contentType);

                // The converter may leave the content type empty, in which case text/xml stays.
                if (!string.IsNullOrEmpty(contentType))
                    ea.Response.Header.ContentType = contentType;

                stream.Close();
                TriggerOnAdjustConvertedRodl(ea.Request, ref newStream);
                ea.Response.ContentStream = newStream;
            }
            else
            {
                ea.Response.ContentStream = stream;
            }
		}
        /// <summary>
        /// Adds Access-Control-Allow-Origin only when SendCrossOriginHeader is on. The value is
        /// whatever the OnCustomCrossOrigin handlers put in AllowOrigin.
        /// </summary>
        private void SetCrossOriginHeader(HttpServerResponse response)
        {
            if (!this.SendCrossOriginHeader) return;

            CustomCrossOriginEventArgs e = new CustomCrossOriginEventArgs();
            TriggerOnCustomCrossOrigin(e);
            response.Header.SetHeaderValue("Access-Control-Allow-Origin", e.AllowOrigin);
        }


        /// <summary>
        /// Answers a cross-origin preflight. It returns true only for an OPTIONS request, with
        /// cross-origin headers enabled, that carries at least one of the two
        /// Access-Control-Request headers; otherwise the request goes on to normal routing. A true
        /// result means the response is complete.
        /// </summary>
        private bool HandleCrossOriginPermissionsRequest(HttpServerRequest request, HttpServerResponse response)
        {
            if (request.Header.RequestType != "OPTIONS") return false;
            if (!this.SendCrossOriginHeader) return false;
            if (string.IsNullOrEmpty(request.Header.GetHeaderValue("Access-Control-Request-Headers")) && string.IsNullOrEmpty(request.Header.GetHeaderValue("Access-Control-Request-Method")))
                return false;

            SetCrossOriginHeader(response);
            response.Header.SetHeaderValue("Access-Control-Allow-Methods", "GET, POST, PUT, MERGE, DELETE, HEAD, OPTIONS");
            response.Header.SetHeaderValue("Access-Control-Allow-Headers", "Content-Type");
            // Lets the browser cache this preflight answer for 86400 seconds, that is 24 hours.
            response.Header.SetHeaderValue("Access-Control-Max-Age", "86400");
            return true;
        }
		/// <summary>
		/// Routes every request the HttpServer receives. Any exception thrown in the try block,
		/// whether from routing, dispatching or a handler, is caught at the end and turned into a
		/// 500 reply.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected void HandleHttpRequest(object sender, OnHttpRequestArgs ea)
        {
			try 
            {
                if (HandleCrossOriginPermissionsRequest(ea.Request, ea.Response))
                    return ;

				string pathh, servicename;
				// servicename picks the dispatcher. pathh holds the rest of the path, which is
				// used for the RODL check and by services that supply their own content.
				HttpHelpers.SplitPath(ea.Request.Path, out servicename, out pathh);

                // The optional service query value matters only for RODL conversion, where it is
                // passed as the target service name.
                string targetServiceName = null;
                if (ea.Request.QueryString.Contains("service")) targetServiceName = ea.Request.QueryString["service"];
                
                // Set before routing, so the replies written below carry the origin header
                // whenever it is enabled.
                SetCrossOriginHeader(ea.Response);
                 
                // The lookup uses the lowercased service name. If nothing matches, the request
                // goes to the extended dispatchers, which are matched on the full request path.
                MessageDispatcher dispatcher = Dispatchers[servicename.ToLower()];
				if (dispatcher == null) 
                {
                    var extDispatcher = ExtendedDispatchers.GetDispatcher(ea.Request.Path);
                    if (extDispatcher!=null) 
                    {
						Stream inStream;
						// Only methods that may carry a body are read. The size limit is checked
						// first, then the body is copied into a new stream so AfterReceiveStream
						// can replace it, and the result is rewound. GET, HEAD and DELETE get a
						// null input stream.
						if ((ea.Request.Header.RequestType != "GET") && (ea.Request.Header.RequestType != "HEAD") && (ea.Request.Header.RequestType != "DELETE"))
                        {
							if (SecurityOptions.EnforceSecurity && ea.Request.ContentLength > SecurityOptions.MaxRequestSize)
								SecurityOptions.ThrowMessageSizeExceededException(ea.Request.ContentLength);

							inStream = StreamHelpers.ReadFromStreamToNewStream(ea.Request.ContentStream, ea.Request.ContentLength);
							if (HasAfterReceiveStream)
                                TriggerAfterReceiveStream(ref inStream);
							inStream.Position = 0;
						}
                        else
                        {
							inStream = null;
						}
						Stream responseStream = new MemoryStream();
						// These are set before Process runs, so they apply unless the extended
						// dispatcher changes the response.
						ea.Response.ResponseText = "OK";
						ea.Response.Code = 200;
						ea.Response.Header.SetHeaderValue("Content-Type","text/html");

						var info = new IpHttpServerChannelInfo(this, ea.Connection, ea.Request, ea.Response);

                        extDispatcher.Process(info, info, inStream, responseStream); 
                   
						if (HasBeforeSendStream) 
                            TriggerBeforeSendStream(ref responseStream);
						// Rewound after BeforeSendStream so the HttpServer sends the stream from
						// its start, even when no handler ran.
						responseStream.Position = 0;
						ea.Response.ContentStream = responseStream;
						ea.Response.CloseStream = true;
					}
                    else
                    {
                        if (_onHttpRequest != null) _onHttpRequest(this, ea);
                        else if ((servicename == "" || servicename == "/") && ServeInfoPage)
                        {
                            // The info page is served for an empty name or a bare slash, and only
                            // while ServeInfoPage is on. The doc page and the favicon below depend
                            // on the same switch.
                            ea.Response.ContentString = HtmlServerInfo.GetServerInfo(null, Dispatchers, ExtendedDispatchers, "/");
                            ea.Response.Header.ContentType = "text/html";
                        }
                        else if (servicename.Equals("doc", StringComparison.OrdinalIgnoreCase) && ServeInfoPage)
                        {
                            ea.Response.ContentString = HtmlServerInfo.GetServerDocumentation(null);
                            ea.Response.Header.ContentType = "text/html";
                        }
                        else if (servicename.Equals("favicon.ico", StringComparison.OrdinalIgnoreCase) && ServeInfoPage)
                        {
                            ea.Response.ContentStream = HttpHelpers.GetFavoriteIconStream();
                            ea.Response.CloseStream = true;
                            ea.Response.Header.ContentType = "image/x-icon";
                        }
                        else if (servicename.Equals("rodl", StringComparison.OrdinalIgnoreCase) && ServeRodl && (ea.Request.Header.RequestType == "GET"))
                        {
                            SendRodl(ea, null, targetServiceName);
                        }
						else if (servicename.Equals("clientaccesspolicy.xml", StringComparison.OrdinalIgnoreCase))
						{
							// Unlike the pages above, the policy file does not depend on
							// ServeInfoPage. AllowNone, an unmatched value, or a custom handler
							// that leaves the text empty all write nothing, so no body or content
							// type is set here.
							var policy = string.Empty;
							switch (this.SendClientAccessPolicyXml)
							{
								case BranoMex.SDK.Server.ClientAccessPolicyType.AllowAll:
									policy = "<?xml version=\"1.0\" encoding=\"utf-8\"?><access-policy><cross-domain-access><policy><allow-from http-request-headers=\"*\"><domain uri=\"*\"/></allow-from><grant-to><resource path=\"/\" include-subpaths=\"true\"/></grant-to></policy></cross-domain-access></access-policy>";
									break;
								case BranoMex.SDK.Server.ClientAccessPolicyType.AllowNone:
									break;
								case BranoMex.SDK.Server.ClientAccessPolicyType.Custom:
									TriggerOnCustomClientAccessPolicy(ref policy);
									break;
							}
							if (policy != string.Empty)
							{
								ea.Response.ContentString = policy;
								ea.Response.Header.ContentType = "text/xml";
							}
						}
						else
						{
                            // Last resort: a service with this name that implements
                            // IServiceHttpInfo supplies the content for pathh itself. An unknown
                            // name raises a 500 error, and a service without that interface leaves
                            // the response untouched.
                            var service = ServiceManager.FindService(servicename);
		                    if (service==null) 
                                throw new HttpRequestInvalidException(500, string.Format("No dispatcher configured for \"{0}\".", servicename));

                            // The instance is taken with an empty Guid and released in the finally
                            // block, including after the early return below.
                            IROService itf = service.AcquireInstance(Guid.Empty);
                            try 
                            {
                                var ciss = itf as IServiceHttpInfo;
								if (ciss != null) {
									Boolean closeStream;
									String contentType;

									ea.Response.ContentStream = ciss.GetContentStream(pathh, out closeStream, out contentType);
									ea.Response.CloseStream = closeStream;
									ea.Response.Header.ContentType = contentType;
									return;
								}
                            }
                            finally 
                            {
								service.ReleaseInstance(Guid.Empty,itf);
			                }
                        }
                    }
                }
				else 
                {
		            // A disabled dispatcher, or one without a message, is refused with a 500 error
		            // before any RODL or body handling.
		            if (!dispatcher.Enabled) 
                        throw new HttpRequestInvalidException(500, string.Format("The Dispatcher for \"{0}\" is disabled.", servicename));
					if (dispatcher.Message==null) 
                        throw new HttpRequestInvalidException(500, string.Format("The Dispatcher for \"{0}\" does not have a message configured.", servicename));

                    // With ServeRodl on, GET is only for RODL: no remainder path, or exactly rodl,
                    // returns it, and any other path is an error. With ServeRodl off, a GET falls
                    // through and is refused as an unsupported request type.
                    if (ServeRodl && (ea.Request.Header.RequestType == "GET")) 
                    {
                        if ((pathh == null) || (pathh == "rodl")) 
                        {
                            SendRodl(ea, dispatcher, targetServiceName);
                        }
                        else 
                        {
							throw new HttpRequestInvalidException(500, string.Format("Invalid path specified: '{0}'.", ea.Request.Header.RequestPath));
                        }
			        }
                    else 
                    {
						if (ea.Request.Header.RequestType != "POST") 
                            throw new HttpRequestInvalidException(500, string.Format("Request Type '{0}' not supported.", ea.Request.Header.RequestType));
                        if (!ea.Request.HasContentLength) 
                            throw new HttpRequestInvalidException(500, string.Format("No Content-Length header found.", ea.Request.Header.RequestType));

                        // A POST whose body is exactly the four characters RODL, with
                        // Content-Length 4, is answered with the RODL instead of being dispatched.
                        if ((ServeRodl) && (ea.Request.ContentLength == 4) && (ea.Request.ContentString == "RODL"))
                        {
                            SendRodl(ea, dispatcher, targetServiceName);
                        }
                        else 
                        {
                            // Each request reads into its own clone of the dispatcher's message.
                            var message = dispatcher.Message.Clone();
                            
                            // Checked before any of the body is read. The limit applies only when
                            // EnforceSecurity is on.
                            if (SecurityOptions.EnforceSecurity && ea.Request.ContentLength > SecurityOptions.MaxRequestSize)
                                SecurityOptions.ThrowMessageSizeExceededException(ea.Request.ContentLength);

                            var info = new IpHttpServerChannelInfo(this, ea.Connection, ea.Request, ea.Response);
                            message.InitializeRead(info);


                            // The body is buffered into a separate stream only when
                            // AfterReceiveStream has handlers, since they may replace it.
                            // Otherwise the message reads straight from the request stream.
                            if (HasAfterReceiveStream) 
                            {
                                Stream tempStream	= StreamHelpers.ReadFromStreamToNewStream(ea.Request.ContentStream, ea.Request.ContentLength);
                                TriggerAfterReceiveStream(ref tempStream);
                                message.ReadFromStream(tempStream);
                            }
                            else
                            {
                                message.ReadFromStream(ea.Request.ContentStream);
                            }

                            // The reply is then read from the same message object that was
                            // dispatched.
                            Dispatch(message,info);

                            Stream responseStream = message.GetStream();

                            // Exception replies keep their serialized body but get status 500 when
                            // SendExceptionsAs500 is on. Otherwise they go out with the normal
                            // status.
                            if (SendExceptionsAs500 && (message.MessageType == MessageType.Exception))
                                ea.Response.Header.SetResponseHeader("1.1", 500, "An exception occurred in service " + message.InterfaceName);

                            // No HasBeforeSendStream check is needed here, because the trigger
                            // itself does nothing when no handler is attached.
                            TriggerBeforeSendStream(ref responseStream);
                            ea.Response.ContentStream	= responseStream;
                            ea.Response.Header.ContentType	= message.ContentType;
                            ea.Response.CloseStream = true;
                        }
                    }
                }
            } 
            catch (Exception ex) 
            {
                // GET errors get an HTML error page. If building or sending that page throws, the
                // plain SendError reply is used instead. Other methods always get the plain reply.
                if (ea.Request.Header.RequestType == "GET")
                {
                    try
                    {
                        var html = HtmlServerInfo.GetHtmlErrorResponse(ex);
                        ea.Response.SendErrorWithCustomBody(500, "Internal Server Error", html);  
                    }
                    catch
                    {
                        ea.Response.SendError(500, ex.Message, ex);
                    }
                }
                else
                {
                    ea.Response.SendError(500, ex.Message, ex);
                }
			}
        }
        
        /// <summary>
        /// OnGetRodl, OnAdjustRodl and OnAdjustConvertedRodl share one handler type whose stream
        /// parameter is passed by reference, so handlers can replace the stream.
        /// </summary>
        private OnAdjustRodlHandler _onAdjustRodl;
        public event OnAdjustRodlHandler OnAdjustRodl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _onAdjustRodl += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _onAdjustRodl -= value; }
        }
        /// <summary>
        /// Rewinds the stream before and after the handlers, and skips the rewind while the stream
        /// is null.
        /// </summary>
        protected void TriggerOnAdjustRodl(HttpServerRequest aRequest, ref Stream aRodlStream)
        {
            if (_onAdjustRodl != null)
            {
                if (aRodlStream != null) aRodlStream.Seek(0, SeekOrigin.Begin);
                _onAdjustRodl(this, aRequest, ref aRodlStream);
                if (aRodlStream != null) aRodlStream.Seek(0, SeekOrigin.Begin);
            }
        }
        
        private OnAdjustRodlHandler _onGetRodl;
        public event OnAdjustRodlHandler OnGetRodl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _onGetRodl += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _onGetRodl -= value; }
        }
        /// <summary>
        /// OnGetRodl starts with a null stream, so the null checks let handlers supply one from
        /// scratch. Leaving it null makes SendRodl use the system RODL.
        /// </summary>
        protected void TriggerOnGetRodl(HttpServerRequest aRequest, ref Stream aRodlStream)
        {
            if (_onGetRodl != null)
            {
                if (aRodlStream != null) aRodlStream.Seek(0, SeekOrigin.Begin);
                _onGetRodl(this, aRequest, ref aRodlStream);
                if (aRodlStream != null) aRodlStream.Seek(0, SeekOrigin.Begin);
            }
        }
        
        private OnAdjustRodlHandler _onAdjustConvertedRodl;
        public event OnAdjustRodlHandler OnAdjustConvertedRodl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _onAdjustConvertedRodl += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _onAdjustConvertedRodl -= value; }
        }
        protected void TriggerOnAdjustConvertedRodl(HttpServerRequest aRequest, ref Stream aRodlStream)
        {
            if (_onAdjustConvertedRodl != null)
            {
                if (aRodlStream != null) aRodlStream.Seek(0, SeekOrigin.Begin);
                _onAdjustConvertedRodl(this, aRequest, ref aRodlStream);
                if (aRodlStream != null) aRodlStream.Seek(0, SeekOrigin.Begin);
            }
        }

        private void TriggerOnHttpRequest(OnHttpRequestArgs aEventArgs)
        {
            if (_onHttpRequest != null)
            {
                _onHttpRequest(this, aEventArgs);
            }
        }


        private OnHttpRequestHandler _onHttpRequest;
        /// <summary>
        /// Receives requests that no dispatcher handles. When a handler is
        /// assigned, it processes such requests instead of the server's own
        /// info pages, RODL and service content.
        /// </summary>
        public event OnHttpRequestHandler OnHttpRequest
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _onHttpRequest += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _onHttpRequest -= value; }
        }
    }
}
