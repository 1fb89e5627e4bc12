/*
 * Dispatches requests inside the same process: a request stream goes in and a response stream
 * comes out, and the open and close steps do nothing.
 */
using System;
using System.ComponentModel.Design;
using System.IO;

namespace BranoMex.SDK.Server
{
	[ServerChannel(false)]
	[DefaultClientChannel(typeof(LocalClientChannel))]
	public class LocalServerChannel : ServerChannel, ILocalDispatch, IServerChannelInfo
	{
		public LocalServerChannel()
		{

		}

		protected override void DoOpen()
		{
		}

		protected override void DoClose()
		{ 
		}

		/// <summary>
		/// Fails with a plain Exception unless a default dispatcher exists, is enabled and has a
		/// message template. The template is cloned so each call reads into its own message, and
		/// after Dispatch that same message supplies the response stream.
		/// </summary>
		void ILocalDispatch.Dispatch(Stream aRequestStream, out Stream aResponseStream)
		{
			var dispatcher = Dispatchers.DefaultDispatcher;
			if (dispatcher == null)
				throw new Exception("No dispatcher configured for this server.");
			if (!dispatcher.Enabled)
				throw new Exception("The Dispatcher for this server is disabled.");
			if (dispatcher.Message == null)
				throw new Exception("The Dispatcher for this server does not have a message configured.");
			IMessage msg = dispatcher.Message.Clone();
			msg.ReadFromStream(aRequestStream);
			Dispatch(msg, this);
			aResponseStream = msg.GetStream();
		}

		public ServerChannel ServerChannel
		{
			get { return this;}
		}
	}
}
