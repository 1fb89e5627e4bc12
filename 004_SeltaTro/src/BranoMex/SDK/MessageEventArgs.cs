/*
 * Event argument classes for the messaging layer. One carries a stream that a handler may replace.
 * One reports a message being initialized on a channel, with an exception a handler can set or
 * clear. One describes a single message parameter by name, value, type and streaming format.
 */
using System;
using System.IO;
using BranoMex.SDK;

namespace BranoMex.SDK {
#region Stream events

	public class StreamEventArgs : EventArgs {
		private Stream fStream;

		public StreamEventArgs(Stream stream) {
			fStream = stream;
		}

		/// <summary>
		/// Writable so that a handler can put another stream in place of the one given to the
		/// constructor.
		/// </summary>
		public Stream Stream {
			get { return fStream; }
			set { fStream = value; }
		}
	}

#endregion Stream events

#region Initialize message event

	public class InitMessageEventArgs : EventArgs {
		private IChannel fChannel;
		private string fInterfaceName;
		private string fMessageName;
		private Exception fException;

		public InitMessageEventArgs(IChannel channel, string interfaceName, string messageName, Exception ex) {
			fChannel = channel;
			fInterfaceName = interfaceName;
			fMessageName = messageName;
			fException = ex;
		}

		public IChannel Channel {
			get { return fChannel; }
		}

		public string InterfaceName {
			get { return fInterfaceName; }
		}

		public string MessageName {
			get { return fMessageName; }
		}

		/// <summary>
		/// Unlike the other properties here it is settable, so a handler can set or clear the
		/// exception carried by the event.
		/// </summary>
		public Exception Exception {
			get { return fException; }
			set { fException = value; }
		}
	}
#endregion Initialize message event

#region Param event

	public class MessageParamEventArgs : EventArgs {
		private string fName;
		private object fParameter;
		private Type fType;
		private StreamingFormat fStreamAs;

		/// <summary>
		/// When no type is given, the type comes from the value's runtime type. For example, ("x",
		/// 5, null) gives Int32. If both the type and the value are null, Type stays null.
		/// </summary>
		public MessageParamEventArgs(string aName, object aParameter, Type aType, StreamingFormat aStreamAs) {
			fName = aName;
			fParameter = aParameter;
			fStreamAs = aStreamAs;
			fType = aType;
			if (fType == null && aParameter != null)
				fType = aParameter.GetType();
		}

		/// <summary>
		/// Delegates to the full constructor with StreamingFormat.Default.
		/// </summary>
		public MessageParamEventArgs(string aName, object aParameter, Type aType) : this(aName, aParameter, aType, StreamingFormat.Default) {
		}

		/// <summary>
		/// Passes a null type, so Type is inferred from the value when the value is not null.
		/// </summary>
		public MessageParamEventArgs(string aName, object aParameter) : this(aName, aParameter, null, StreamingFormat.Default) {
		}

		public string Name {
			get { return fName; }
		}

		public object Parameter {
			get { return fParameter; }
		}

		public Type Type {
			get { return fType; }
		}

		public StreamingFormat StreamAs {
			get { return fStreamAs; }
		}
	}

#endregion Param event
}
