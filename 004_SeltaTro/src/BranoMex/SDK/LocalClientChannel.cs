/*
 * Sends client requests straight to an in-process ILocalDispatch server instead of through a
 * transport. The request stream goes to the server's Dispatch, and the stream it returns is read
 * into the response message.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace BranoMex.SDK {
///
/// LocalClientChannel provides a endpoint that can be used to communicate with a <see cref="ILocalDispatch" /> based
/// Server through a <see cref="ClientChannel"/> based interface.
/// 
	[ClientChannelAttribute(false)]
	public class LocalClientChannel : ClientChannel, IMultiThreadAwareChannel {
		private ILocalDispatch fServer;
		
		public LocalClientChannel()
			: base() {
		}
		
		[Category("Channel")]
		public ILocalDispatch Server { get { return fServer; } set { fServer = value; } }
		
		/// <summary>
		/// The clone shares the same Server object as the original, because CopyProperties copies
		/// the reference.
		/// </summary>
		public override Object Clone() {
			LocalClientChannel result = new LocalClientChannel();
			result.CopyProperties(this);
			return result;
		}
		
		protected override void CopyProperties(ClientChannel aSource) {
			LocalClientChannel src = aSource as LocalClientChannel;
			base.CopyProperties(aSource);
			Server = src.Server;
		}
		
		/// <summary>
		/// Empty override, so no busy check runs before dispatching.
		/// </summary>
		protected override void CheckChannelBusy() {
		}
		
		protected override void IntDispatch(Stream aRequestStream, IMessage aResponseMessage) {
			if (fServer == null) {
				throw new Exception("No Server assigned.");
			}
			Stream vStreamOut;
			fServer.Dispatch(aRequestStream, out vStreamOut);
			// The message is prepared against this channel before the server's output stream is
			// read into it.
			aResponseMessage.InitializeRead(this);
			aResponseMessage.ReadFromStream(vStreamOut);
		}
	}
}
