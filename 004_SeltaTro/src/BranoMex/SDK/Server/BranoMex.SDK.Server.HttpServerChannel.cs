/*
 * Adds HTTP settings on top of the server channel: whether an info page is served, whether
 * exception replies get status 500, request security limits, cross-origin headers and client
 * access policy handling. It also holds a list of extended dispatchers that can be reached through
 * the IHttpServer interface. The class itself only stores these settings and exposes hooks. A
 * concrete subclass reads them while handling requests and raises OnCustomClientAccessPolicy and
 * OnCustomCrossOrigin through the protected Trigger methods.
 */
using System;
using System.ComponentModel;


namespace BranoMex.SDK.Server
{
	public abstract class HttpServerChannel : ServerChannel, IHttpServer
    {
		protected const string DEFAULT_SERVER_NAME = "BranoMex SDK for .NET HTTP Server";

		private ServerSecurityOptions fSecurityOptions;
		private ExtendedDispatcherList fExtendedDispatchers;
		private BranoMex.SDK.Server.ClientAccessPolicyType fSendClientAccessPolicyXml;

        /// <summary>
        /// Kept only as aliases: each constant equals the member of the same name in the
        /// namespace-level ClientAccessPolicyType enum.
        /// </summary>
        public static class ClientAccessPolicyType
        {
            [Obsolete("Please use BranoMex.SDK.Server.ClientAccessPolicyType.AllowNone instead of HttpServerChannel.ClientAccessPolicyType.AllowNone")]
            public const BranoMex.SDK.Server.ClientAccessPolicyType AllowNone = BranoMex.SDK.Server.ClientAccessPolicyType.AllowNone;

            [Obsolete("Please use BranoMex.SDK.Server.ClientAccessPolicyType.AllowAll instead of HttpServerChannel.ClientAccessPolicyType.AllowAll")]
            public const BranoMex.SDK.Server.ClientAccessPolicyType AllowAll = BranoMex.SDK.Server.ClientAccessPolicyType.AllowAll;

            [Obsolete("Please use BranoMex.SDK.Server.ClientAccessPolicyType.Custom instead of HttpServerChannel.ClientAccessPolicyType.Custom")]
            public const BranoMex.SDK.Server.ClientAccessPolicyType Custom = BranoMex.SDK.Server.ClientAccessPolicyType.Custom;
        }
						
		
		/// <summary>
		/// Defaults to allowing several dispatchers, unlike the parameterless ServerChannel
		/// constructor.
		/// </summary>
		protected HttpServerChannel()
			: this(true)
        {
		}
		
		/// <summary>
		/// The extended dispatcher list is created here and the private field is never reassigned,
		/// so ExtendedDispatchers is non-null for the channel's lifetime. SecurityOptions likewise
		/// has only a private setter.
		/// </summary>
		protected HttpServerChannel(bool allowMultipleDispatchers) : base(allowMultipleDispatchers)
        {
			fServeInfoPage = true;
			fSendExceptionsAs500 = true;
			SecurityOptions = new ServerSecurityOptions(true);
			SendCrossOriginHeader = false;
			this.fExtendedDispatchers = new ExtendedDispatcherList();
		}

		private bool fServeInfoPage = true;
		[Category("Security")]
		[DefaultValue(true)]
		public bool ServeInfoPage
        {
			get { return fServeInfoPage; } 
			set { fServeInfoPage = value; } 
		}

		private bool fSendExceptionsAs500 = true;
		[Category("Server")]
		[DefaultValue(true)]
		public bool SendExceptionsAs500
        {
			get { return fSendExceptionsAs500; } 
			set { fSendExceptionsAs500 = value; } 
		}

		[Category("Security")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ServerSecurityOptions SecurityOptions
        {
			get { return fSecurityOptions; }
			private set { fSecurityOptions = value; }
		}

        [Browsable(false)]
		public ExtendedDispatcherList ExtendedDispatchers
        {
			get { return fExtendedDispatchers; }
		}

        public override string ChannelType
        {
            get { return "http"; }
        }

		/// <summary>
		/// The extended dispatchers are disposed before the base call, and that base call is what
		/// closes the channel. They are therefore disposed while the server may still be active.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
			if (disposing) 
				ExtendedDispatchers.Dispose();

			base.Dispose (disposing);
		}

		/// <summary>
		/// The constructor does not set this, so it starts at the enum's default value.
		/// </summary>
		public BranoMex.SDK.Server.ClientAccessPolicyType SendClientAccessPolicyXml 
		{
			get { return fSendClientAccessPolicyXml; } 
			set { fSendClientAccessPolicyXml = value; } 
		}

        /// <summary>
        /// Handlers receive the policy text by reference and may replace it. With several handlers,
        /// each one sees the value left by the handler before it.
        /// </summary>
        public delegate void OnCustomClientAccessPolicyHandler(object sender, ref string policyContent);
        private OnCustomClientAccessPolicyHandler _onCustomClientAccessPolicy;
        public event OnCustomClientAccessPolicyHandler OnCustomClientAccessPolicy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _onCustomClientAccessPolicy += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _onCustomClientAccessPolicy -= value; }
        }
	
		protected virtual void TriggerOnCustomClientAccessPolicy(ref string aPolicyContent) 
		{
			if (_onCustomClientAccessPolicy!=null)
                _onCustomClientAccessPolicy(this, ref aPolicyContent);
		}


        private bool fSendCrossOriginHeader;
        public bool SendCrossOriginHeader 
        {
            get { return fSendCrossOriginHeader; } 
            set { fSendCrossOriginHeader = value; } 
        }

        private EventHandler<CustomCrossOriginEventArgs> _onCustomCrossOrigin;
        public event EventHandler<CustomCrossOriginEventArgs> OnCustomCrossOrigin
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _onCustomCrossOrigin += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _onCustomCrossOrigin -= value; }
        }	
	    /// <summary>
	    /// Handlers fill in the passed arguments, and the caller reads them after this returns.
	    /// Nothing happens when no handler is attached.
	    /// </summary>
	    protected virtual void TriggerOnCustomCrossOrigin(CustomCrossOriginEventArgs e) 
        {
		    if (_onCustomCrossOrigin!=null) 
                _onCustomCrossOrigin(this, e);
	    }

		/// <summary>
		/// Both IHttpServer members forward to ExtendedDispatchers, so registering through the
		/// interface and through the property uses one shared list.
		/// </summary>
		void IHttpServer.Register(IHttpDispatcher dispatcher) 
		{
			ExtendedDispatchers.Register(dispatcher);
		}

		void IHttpServer.Unregister(IHttpDispatcher dispatcher) 
		{
			ExtendedDispatchers.Unregister(dispatcher);
		}
	}
}
