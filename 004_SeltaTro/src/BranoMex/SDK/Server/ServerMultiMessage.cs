/*
 * Lets one server endpoint accept several message formats. ServerMultiMessage keeps a list of
 * candidate messages. On each read it copies the request, inspects its first bytes as UTF-8 text
 * and picks the first candidate whose Validate accepts that text. From then on it hands reading,
 * writing, initialization and exception handling to that candidate. Clones get their own copies of
 * the candidates, so the detection for each request stays separate.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;
using System.IO;
using BranoMex.SDK.Helpers;

namespace BranoMex.SDK.Server
{
	public class AvailableMessages :ArrayList
	{
		public AvailableMessages()
			: base()
		{
		}

		public void Add(AvailableMessage aAvailableMessage)
		{
			base.Add(aAvailableMessage);
		}

		public new AvailableMessage this[int aIndex] { get { return base[aIndex] as AvailableMessage; } }

	}

	public class AvailableMessage
	{
		string fName;

		public AvailableMessage()
		{ 
		}

		public AvailableMessage(string aName, IMessage aMessage)
			: this()
		{
			this.fName = aName;
			this.fMessage = aMessage;
		}

		IMessage fMessage;
		[RefreshProperties(RefreshProperties.Repaint)]
		public IMessage Message
		{
			get { return this.fMessage; }
			set 
			{ 
				this.fMessage = value;
				// When a message is assigned while no name is set, the name is taken from the
				// message's DefaultDispatcherName; a name set explicitly, before or after, takes
				// precedence.
				if ((object)this.fName == null && this.fMessage != null)
					this.fName = this.fMessage.DefaultDispatcherName;
			}
		}

		[Browsable(false)]
		public string Name
		{
			get { return this.fName; }
			set { this.fName = value; }
		}
	}

	[Message]
	public class ServerMultiMessage : Message
	{
		private System.ComponentModel.Container components = null;
		private Message fDefaultMessage;

		private AvailableMessages fAvailableMessages;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AvailableMessages AvailableMessages
		{
			get { return this.fAvailableMessages; }
			set { this.fAvailableMessages = value; }
		}

		[Browsable(false)]
		public override string DefaultDispatcherName
		{
			get { return "auto"; }
		}

		public ServerMultiMessage(IContainer container)
		{
			container.Add(this);
			this.fAvailableMessages = new AvailableMessages();
			InitializeComponent();
		}

		public ServerMultiMessage()
		{
			this.fAvailableMessages = new AvailableMessages();
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components!=null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}


		/// <summary>
		/// Stays null until a read has detected a message.
		/// </summary>
		public override Serializer SerializerInstance
		{
			get
			{
				if (this.fDefaultMessage != null)
					return this.fDefaultMessage.SerializerInstance;
				else
					return null;
			}
		}
	
		/// <summary>
		/// MemberwiseClone copies fields shallowly, so the list is rebuilt with a clone of each
		/// candidate, and every entry must have a Message here. The copied fDefaultMessage still
		/// points at the source's choice until the clone reads a stream.
		/// </summary>
		public override IMessage Clone()
		{
			var ret = (this.MemberwiseClone() as ServerMultiMessage);
			var lMessages = this.AvailableMessages;
			var c = lMessages.Count;
			ret.AvailableMessages = new AvailableMessages();
			for (var i = 0; i < c; i++)
				ret.AvailableMessages.Add(new AvailableMessage(lMessages[i].Name, lMessages[i].Message.Clone()));
			return ret;
		}

		/// <summary>
		/// This member and the delegating members below need a detected message, so a read must
		/// come first, either on this instance or on the one it was cloned from.
		/// </summary>
		protected override void DoWriteToStream(Stream iStream)
		{
			this.fDefaultMessage.WriteToStream(iStream);
		}

		public override void InitializeMessage(IChannel aChannel, string aInterfaceName, string aMessageName, MessageType aMessageType)
		{
			this.fDefaultMessage.InitializeMessage(aChannel, aInterfaceName, aMessageName, aMessageType);
		}

		public override void InitializeExceptionMessage(IChannel aChannel, string aInterfaceName, string aMessageName, Exception aException)
		{
			this.fDefaultMessage.InitializeExceptionMessage(aChannel, aInterfaceName, aMessageName, aException);
		}

		/// <summary>
		/// The whole request is copied, using its Length, into a new stream that detection can
		/// rewind. Afterwards the interface name, message name and serializer are taken from the
		/// detected message, so callers see them on this wrapper.
		/// </summary>
		protected override void DoReadFromStream(Stream iStream)
		{
			var ms = BranoMex.SDK.Helpers.StreamHelpers.ReadFromStreamToNewStream(iStream, (int)iStream.Length);

			this.DetectMessageFromStream(ms);
			
			this.fDefaultMessage.ReadFromStream(ms);
			this.InterfaceName = this.fDefaultMessage.InterfaceName;
			this.MessageName = this.fDefaultMessage.MessageName;
			this.SerializerInstance = this.fDefaultMessage.SerializerInstance;
		}

		public override Exception ReadException()
		{
			return this.fDefaultMessage.ReadException();
		}

		public override void WriteException(Exception e)
		{
			this.fDefaultMessage.WriteException(e);
		}

		/// <summary>
		/// Samples at most 100 bytes: a 40-byte stream gives a 40-byte buffer and a 5000-byte
		/// stream gives 100. The stream is rewound so the chosen message reads from the start. The
		/// order of AvailableMessages sets priority because the first match wins, and with no match
		/// the exception includes the sampled text.
		/// </summary>
		private void DetectMessageFromStream(Stream aStream)
		{
			const Int64 lCount = 100L;
			this.fDefaultMessage = null;
			aStream.Seek(0L, SeekOrigin.Begin);
			Int64 lLength = aStream.Length > lCount ? lCount : aStream.Length;
			byte[] lBuffer = new byte[lLength];
			aStream.Read(lBuffer, 0, Convert.ToInt32(lLength - 1L));
			aStream.Seek(0L, SeekOrigin.Begin);
			string lData = System.Text.Encoding.UTF8.GetString(lBuffer, 0, lBuffer.Length);
			// A header starting with this marker is rejected, and the message says the other side
			// seems to encrypt while this side does not.
			if (lData.StartsWith("rorock"))
				throw new Exception("Invalid binary header. It seems that encryption is active on the other side of the communication, but not locally?");
			foreach (AvailableMessage lAvailableMessage in this.fAvailableMessages)
			{
				if ((lAvailableMessage.Message != null) && ((Message)lAvailableMessage.Message).Validate(lData))
				{
					this.fDefaultMessage = lAvailableMessage.Message as Message;
					break;
				}
			}
			if (this.fDefaultMessage == null)
				throw new Exception("Can not find the valid Message for stream.\r\n" + lData);
		}
    }
}
