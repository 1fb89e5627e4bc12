/*
 * Binary message format: a BinHeader followed by a body built with BinSerializer, optionally
 * compressed. Each Initialize method replaces the header and serializer, and for requests and
 * events writes the interface and message names at the start of the body. DoReadFromStream
 * reverses this, reading the header, then the body, then the names or exception according to the
 * header's type. Compression is decided at write time from the body length and recovered on read
 * from the header flag. Clone copies the compression and size settings but starts with a fresh
 * header.
 */
using System;
using BranoMex.SDK.Exceptions;
using BranoMex.SDK.Types;
using BranoMex.SDK.Helpers;
using System.IO;
using System.Security.Cryptography;

namespace BranoMex.SDK
{
  [Message]
  [Default]
  public class BinMessage : Message
  {
    const int MAX_BINMESSAGE_SIZE = 5 * 1024 * 1024;    //* Maximum allowed message length, default is 5 mb == 5242880 bytes
    BinHeader fBinHeader;
    Boolean fUseCompression = true;            //* Indicates if compression is possible for this message either when sent or when received
    int fMinSizeForCompression = 4096;      //* from what message size will the output stream be compressed, default is 4096
    int fMaxMessageSize = MAX_BINMESSAGE_SIZE;
    /// <summary>
    /// Passed to ReadFromCompressedStream as the size cap when a compressed body is read.
    /// </summary>
    int fMaxDecompressedMessageSize = MAX_BINMESSAGE_SIZE;
    Boolean fEnforceMaxMessageSize = true;

    public BinMessage()
    {
      fBinHeader = new BinHeader();
    }

    /// <summary>
    /// Names go first in the body so DoReadFromStream finds them before any parameters.
    /// </summary>
    public override void InitializeMessage(IChannel aChannel, string aInterfaceName, string aMessageName, MessageType aMessageType)
    {
        base.InitializeMessage(aChannel, aInterfaceName, aMessageName, aMessageType);
        fBinHeader = new BinHeader();
        fBinHeader.MessageType = aMessageType;
        SerializerInstance = new BinSerializer();
        MessageName = aMessageName;
        InterfaceName = aInterfaceName;
        SerializerInstance.WriteAnsiString(null, InterfaceName);
        SerializerInstance.WriteAnsiString(null, MessageName);
    }

    /// <summary>
    /// The body begins with exception data instead of names, and the type is forced to Exception
    /// whatever the caller intended.
    /// </summary>
    public override void InitializeExceptionMessage(IChannel aChannel, string aInterfaceName, string aMessageName, Exception aException)
    {
        base.InitializeExceptionMessage(aChannel, aInterfaceName, aMessageName, aException);
        fBinHeader = new BinHeader();
        fBinHeader.MessageType = MessageType.Exception;
        SerializerInstance = new BinSerializer();
        WriteException(aException);
    }


    /// <summary>
    /// Same layout as a request, but the header type is always Event.
    /// </summary>
    public override void InitializeEventMessage(IChannel aChannel, string aInterfaceName, string aMessageName)
    {
        base.InitializeEventMessage(aChannel, aInterfaceName, aMessageName);
        fBinHeader = new BinHeader();
        fBinHeader.MessageType = MessageType.Event;
        SerializerInstance = new BinSerializer();
        MessageName = aMessageName;
        InterfaceName = aInterfaceName;
        SerializerInstance.WriteAnsiString(null, InterfaceName);
        SerializerInstance.WriteAnsiString(null, MessageName);
    }

    /// <summary>
    /// Sets only header and an empty serializer; the receiver's Poll messages use this because
    /// their body holds parameters without names.
    /// </summary>
    public override void InitializeMessageEx(IChannel aChannel, MessageType aMessageType)
    {
        base.InitializeMessageEx(aChannel, aMessageType);
        fBinHeader = new BinHeader();
        fBinHeader.MessageType = aMessageType;
        SerializerInstance = new BinSerializer();
    }

    /// <summary>
    /// After this a write needs an Initialize method, or a read via DoReadFromStream, to create a
    /// new serializer.
    /// </summary>
    public override void Clear()
    {
      SerializerInstance = null;
      MessageName = "";
      InterfaceName = "";
    }

    /// <summary>
    /// The clone gets base state and settings through CloneFrom, plus a fresh header from the
    /// constructor.
    /// </summary>
    public override IMessage Clone()
    {
      BinMessage a = new BinMessage();
      a.CloneFrom(this);
      return a;
    }


    protected override void CloneFrom(Message aMessage)
    {
      base.CloneFrom(aMessage);
      // The cast requires the source to be a BinMessage, which Clone always passes.
      BinMessage bm = (BinMessage)aMessage;
      this.fUseCompression = bm.fUseCompression;
      this.fMaxMessageSize = bm.fMaxMessageSize;
      this.fMinSizeForCompression = bm.fMinSizeForCompression;
      this.fEnforceMaxMessageSize = bm.fEnforceMaxMessageSize;
      this.fMaxDecompressedMessageSize = bm.fMaxDecompressedMessageSize;
    }

    protected override void DoWriteToStream(Stream iStream)
    {
      // Writes with whatever type the header already holds.
      WriteToStream(fBinHeader.MessageType, iStream);
    }

    public void WriteToStream(MessageType iMessageType, Stream iStream)
    {
      fBinHeader.MessageType = iMessageType;
      // Compresses only when enabled and the body is at least MinSizeForCompression long: with the
      // default 4096, a 4096-byte body is compressed and a 4095-byte one is not.
      fBinHeader.Compressed = UseCompression && !(((BinSerializer)SerializerInstance).Stream.Length < this.MinSizeForCompression);
      fBinHeader.ClientID = ClientID;

      // The header goes out first because its flag tells the reader how to decode the bytes after
      // it.
      fBinHeader.WriteToStream(iStream);

      if (fBinHeader.Compressed)
      {
        (SerializerInstance as BinSerializer).WriteToCompressedStream(iStream);
      }
      else
      {
        SerializerInstance.WriteToStream(iStream);
      }
    }

    protected override void DoReadFromStream(Stream iStream)
    {
      // Fresh header and serializer so nothing from an earlier message leaks into this read.
      fBinHeader = new BinHeader();
      this.SerializerInstance = new BinSerializer();

      fBinHeader.ReadFromStream(iStream);

      // A Response arrives here as Request, since both share one type byte.
      this.MessageType = fBinHeader.MessageType; 

      if (fBinHeader.Compressed)
      {
        (SerializerInstance as BinSerializer).ReadFromCompressedStream(iStream, this.MaxDecompressedMessageSize, this.EnforceMaxMessageSize);
      }
      else
      {
        SerializerInstance.ReadFromStream(iStream);
      }

      
      // The body is already loaded, so names or exception are read from its start; Event is the
      // one readable type whose header client ID is not copied.
      switch (fBinHeader.MessageType)
      {
        case MessageType.Request:
        case MessageType.Response:
          ClientID = fBinHeader.ClientID;
          InterfaceName = SerializerInstance.ReadAnsiString(null);
          MessageName = SerializerInstance.ReadAnsiString(null);
          break;
        case MessageType.Event:
          InterfaceName = SerializerInstance.ReadAnsiString(null);
          MessageName = SerializerInstance.ReadAnsiString(null);
          break;
        case MessageType.Exception:
          ClientID = fBinHeader.ClientID;
          ProcessException();
          break;
        case MessageType.Poll:
        case MessageType.PollResponse:
          ClientID = fBinHeader.ClientID;
          break;
        default:
          throw new BranoMex.SDK.Exceptions.InvalidMessageTypeException(string.Format("Unsupported messages type '{0}'.", fBinHeader.MessageType.ToString()));
      }
    }

    public override void WriteException(Exception e)
    {
      // Layout is type name (ANSI), message (UTF-8), then for ServerException the serialized
      // object; ReadException reads back only the first two.
      SerializerInstance.WriteAnsiString(null, e.GetType().Name);
      string s;
      // Reading Message can itself throw in a custom exception, so that error's message is written
      // instead.
      try
      {
        s = e.Message;
      }
      catch (Exception err)
      {
        s = err.Message;
      }
      
            SerializerInstance.WriteUtf8String(null, s); 
      // Remembered so a failed object write can be rewound and replaced.
      long lCurrentPos = ((BinSerializer)SerializerInstance).Stream.Position;
      ServerException se = e as ServerException;
      if (se != null)
      {
        try
        {
          SerializerInstance.DoWriteObject("", se);
        }
        catch
        {
          ((BinSerializer)SerializerInstance).Stream.Seek(lCurrentPos, SeekOrigin.Begin);
          // The fallback object keeps only message, FromServer flag and server stack trace.
          ServerException se2 = new ServerException(se.Message, se.FromServer);
          se2.ServerStackTrace = se.ServerStackTrace;
          SerializerInstance.DoWriteObject("", se2);
        }
      }
    }

    public override Exception ReadException()
    {
      string clientClassName = SerializerInstance.ReadAnsiString(null);

      string s1 = SerializerInstance.ReadUtf8String(null); // Message of the Exception is read in UTF-8 so message encoding is OK

      return CreateException(clientClassName, s1);
    }

    public override string DefaultDispatcherName
    {
      get { return "bin"; }
    }

    public Boolean UseCompression
    {
      get { return fUseCompression; }
      set { fUseCompression = value; }
    }

    public int MinSizeForCompression
    {
      get { return fMinSizeForCompression; }
      set { fMinSizeForCompression = value; }
    }

    public int MessageVersion
    {
      get { return fBinHeader.MessageVersion; }
    }

    public int MaxMessageSize
    {
      get { return fMaxMessageSize; }
      set { fMaxMessageSize = value; }
    }

    public int MaxDecompressedMessageSize
    {
      get { return fMaxDecompressedMessageSize; }
      set { fMaxDecompressedMessageSize = value; }
    }

    public Boolean EnforceMaxMessageSize
    {
      get { return fEnforceMaxMessageSize; }
      set { fEnforceMaxMessageSize = value; }
    }

    public override String ContentType
    {
      get
      {
        return "application/octet-stream";
      }
    }

    /// <summary>
    /// Mirrors BinHeader's signature check on the first two characters; content shorter than two
    /// characters fails.
    /// </summary>
    public override bool Validate(string content)
    {
      if (content.Length < 2)
        return false;
      return (content[0] == 'R' && content[1] == 'O');
    }
  }

}
