/*
 * Wraps a message and a client channel for service proxies, and every constructor chains to the
 * first one, which gives the message a new ClientID while it is still Guid.Empty. Subclasses get
 * the interface to call from __GetActiveInterfaceName, where a non-null override wins over their
 * own __GetInterfaceName. They get the message to write into from __GetMessage. Proxy returns
 * either the shared message or its Clone() according to the CloneMessage flag, while AsyncProxy
 * always returns a Clone() whatever the flag says.
 */
using System;

namespace BranoMex.SDK
{
	public abstract class Proxy : IROProxy
	{
		private IMessage fMessage;
		private IClientChannel fClientChannel;
		private string fOverridenInterfaceName;
		private bool fCloneMessage;

		public Proxy(IMessage iMessage, IClientChannel iClientChannel)
		{
			fMessage = iMessage;
			fClientChannel = iClientChannel;

            // Only an empty id is replaced, so a message shared by several proxies keeps the id
            // the first one gave it.
            if (fMessage.ClientID == Guid.Empty) fMessage.ClientID = Guid.NewGuid();
		}

		public Proxy(IRemoteService aRemoteService)
			: this(aRemoteService.Message, aRemoteService.Channel)
		{
			// The flag is taken from the service here and can still be changed later through
			// IROProxy.CloneMessage.
			fCloneMessage = aRemoteService.CloneMessage;
		}

		public Proxy(IMessage iMessage, IClientChannel iClientChannel, string aOverrideInterfaceName)
			: this(iMessage, iClientChannel)
		{
			fOverridenInterfaceName = aOverrideInterfaceName;
		}

		public Proxy(IRemoteService aRemoteService, string aOverrideInterfaceName)
			: this(aRemoteService.Message, aRemoteService.Channel)
		{
			fOverridenInterfaceName = aOverrideInterfaceName;
		}

		public IMessage __Message
		{
			get { return fMessage; }
		}

		public IClientChannel __ClientChannel
		{
			get { return fClientChannel; }
		}

		public string OverridenInterfaceName
		{
			get { return fOverridenInterfaceName; }
			set { fOverridenInterfaceName = value; }
		}

		protected string __GetActiveInterfaceName()
		{
			// An empty string counts as an override, because only null falls back to the subclass
			// name, and the base __GetInterfaceName returns null.
			if (fOverridenInterfaceName != null)
				return fOverridenInterfaceName;
			else
				return __GetInterfaceName();
		}

		protected virtual string __GetInterfaceName()
		{
			return null;
		}

		#region IROProxy Members

		bool IROProxy.CloneMessage
		{
			get
			{
				return fCloneMessage;
			}
			set
			{
				fCloneMessage = value;
			}
		}

		#endregion

		protected virtual IMessage __GetMessage()
		{
			if (fCloneMessage)
				return fMessage.Clone();
			else
				return fMessage;
		}
	}

	public abstract class AsyncProxy : Proxy
	{
		public AsyncProxy(IMessage iMessage, IClientChannel iClientChannel)
			: base(iMessage, iClientChannel)
		{
		}

		public AsyncProxy(IRemoteService aRemoteService) 
			: base(aRemoteService)
		{
		}

		public AsyncProxy(IMessage iMessage, IClientChannel iClientChannel, string aOverrideInterfaceName)
			: base(iMessage, iClientChannel, aOverrideInterfaceName)
		{
		}

		public AsyncProxy(IRemoteService aRemoteService, string aOverrideInterfaceName)
			: base(aRemoteService, aOverrideInterfaceName)
		{
		}

		protected override IMessage __GetMessage()
		{
			return __Message.Clone();
		}
	}
}
