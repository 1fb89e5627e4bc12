// Stand-in for the core of the BranoMex remoting SDK that SeltaTro's BranoMex.SDK sources build on
// (the repo holds only part of that library): the message base, its envelopes, the enums and
// attributes that generated proxies, invokers and wire classes use. Compiled into SeltaTro.dll.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using BranoMex.SDK.Exceptions;
using BranoMex.SDK.Types;

namespace BranoMex.SDK
{
    public enum MessageType { Request, Response, Exception, Event, Poll, PollResponse, Result = Request }

    public enum StreamingFormat { Default, AnsiString, WideString, Utf8String, Currency, Decimal }

    public enum ParamFlags { In, Out, InOut, Result }

    public delegate void StreamEventHandler(object sender, StreamEventArgs e);

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception e) { Exception = e; }
        public Exception Exception { get; private set; }
    }

    public delegate void ExceptionEventHandler(object sender, ExceptionEventArgs e);

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum)]
    public class RemotableAttribute : Attribute
    {
        public Type ActivatorClass { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public class StreamAsAttribute : Attribute
    {
        public StreamAsAttribute(StreamingFormat aFormat) { Format = aFormat; }
        public StreamingFormat Format { get; private set; }
    }

    public class ActivatorAttribute : Attribute { }
    public class MessageAttribute : Attribute { }
    public class DefaultAttribute : Attribute { }

    public class DefaultClientChannelAttribute : Attribute
    {
        public DefaultClientChannelAttribute(Type aChannel) { ChannelType = aChannel; }
        public Type ChannelType { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public class EventSinkAttribute : Attribute
    {
        public string Name { get; set; }
        public Type InvokerClass { get; set; }
    }

    /// <summary>A message part that is neither data nor header, e.g. the AES envelope around the bytes.</summary>
    public abstract class MessageEnvelope
    {
        public abstract string EnvelopeMarker { get; }
        protected internal abstract byte[] Wrap(byte[] aData);
        protected internal abstract byte[] Unwrap(byte[] aData);
    }

    /// <summary>
    /// AES-256 (CBC, key = SHA-256 of the password, random IV in front) around the message bytes,
    /// preceded by the marker "AES" so the receiver knows which envelope to take off.
    /// </summary>
    public class AesEncryptionEnvelope : MessageEnvelope
    {
        public string Password { get; set; }
        public override string EnvelopeMarker { get { return "AES"; } }

        Aes CreateAes()
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(Password ?? ""));
            return aes;
        }

        protected internal override byte[] Wrap(byte[] aData)
        {
            using (Aes aes = CreateAes())
            {
                aes.GenerateIV();
                using (ICryptoTransform t = aes.CreateEncryptor())
                {
                    byte[] c = t.TransformFinalBlock(aData, 0, aData.Length);
                    byte[] r = new byte[16 + c.Length];
                    Buffer.BlockCopy(aes.IV, 0, r, 0, 16);
                    Buffer.BlockCopy(c, 0, r, 16, c.Length);
                    return r;
                }
            }
        }

        protected internal override byte[] Unwrap(byte[] aData)
        {
            using (Aes aes = CreateAes())
            {
                byte[] iv = new byte[16];
                Buffer.BlockCopy(aData, 0, iv, 0, 16);
                aes.IV = iv;
                using (ICryptoTransform t = aes.CreateDecryptor())
                {
                    try { return t.TransformFinalBlock(aData, 16, aData.Length - 16); }
                    catch (CryptographicException e) { throw new InvalidStreamException("Envelope " + EnvelopeMarker + " could not be opened: " + e.Message, null); }
                }
            }
        }
    }

    public class MessageEnvelopes : List<MessageEnvelope> { }

    public interface IMessage : IDisposable
    {
        Guid ClientID { get; set; }
        string InterfaceName { get; set; }
        string MessageName { get; set; }
        MessageType MessageType { get; }
        string DefaultDispatcherName { get; }
        string ContentType { get; }
        MessageEnvelopes Envelopes { get; }

        void InitializeRequestMessage(IChannel aChannel, string aLibraryName, string aInterfaceName, string aMessageName);
        void InitializeResponseMessage(IChannel aChannel, string aLibraryName, string aInterfaceName, string aMessageName);
        void InitializeEventMessage(IChannel aChannel, string aLibraryName, string aInterfaceName, string aMessageName);
        void InitializeExceptionMessage(IChannel aChannel, string aInterfaceName, string aMessageName, Exception aException);
        void InitializeExceptionMessage(IChannel aChannel, string aLibraryName, string aInterfaceName, string aMessageName, Exception aException);
        void InitializeMessageEx(IChannel aChannel, MessageType aMessageType);
        void InitializeRead(IChannel aChannel);
        void FinalizeMessage();
        void Clear();
        IMessage Clone();

        Stream GetStream();
        void WriteToStream(Stream aStream);
        void ReadFromStream(Stream aStream);

        object Read(string aName, Type aType, StreamingFormat aFormat);
        void Write(string aName, object aValue, Type aType, StreamingFormat aFormat);
        string ReadAnsiString(string aName);
        void WriteAnsiString(string aName, string aValue);
        string ReadWideString(string aName);
        void WriteWideString(string aName, string aValue);
        string ReadUtf8String(string aName);
        void WriteUtf8String(string aName, string aValue);
        int ReadInt32(string aName);
        void WriteInt32(string aName, int aValue);
        long ReadInt64(string aName);
        void WriteInt64(string aName, long aValue);
        double ReadDouble(string aName);
        void WriteDouble(string aName, double aValue);
        bool ReadBoolean(string aName);
        void WriteBoolean(string aName, bool aValue);
        DateTime ReadDateTime(string aName);
        void WriteDateTime(string aName, DateTime aValue);
        Guid ReadGuid(string aName);
        void WriteGuid(string aName, Guid aValue);
        decimal ReadCurrency(string aName);
        void WriteCurrency(string aName, decimal aValue);
        decimal ReadDecimal(string aName);
        void WriteDecimal(string aName, decimal aValue);
        Binary ReadBinary(string aName);
        void WriteBinary(string aName, Stream aValue);
        object ReadVariant(string aName);
        void WriteVariant(string aName, object aValue);
        XmlNode ReadXml(string aName);
        void WriteXml(string aName, XmlNode aValue);
    }

    /// <summary>
    /// Base of every message format (bin, soap, json): names, type and client ID of one call, the
    /// serializer that holds its body, and the envelopes the bytes go through.
    /// </summary>
    public abstract class Message : Component, IMessage
    {
        Serializer fSerializer;
        readonly MessageEnvelopes fEnvelopes = new MessageEnvelopes();

        public Guid ClientID { get; set; }
        public string InterfaceName { get; set; }
        public string MessageName { get; set; }
        public MessageType MessageType { get; protected set; }
        public MessageEnvelopes Envelopes { get { return fEnvelopes; } }
        public virtual Serializer SerializerInstance { get { return fSerializer; } set { fSerializer = value; } }
        public abstract string DefaultDispatcherName { get; }
        public virtual string ContentType { get { return "application/octet-stream"; } }
        public virtual bool Validate(string content) { return true; }

        public virtual void InitializeMessage(IChannel aChannel, string aInterfaceName, string aMessageName, MessageType aMessageType)
        {
            InterfaceName = aInterfaceName;
            MessageName = aMessageName;
            MessageType = aMessageType;
        }

        public virtual void InitializeMessage(IChannel aChannel, string aLibraryName, string aInterfaceName, string aMessageName, MessageType aMessageType)
        {
            InitializeMessage(aChannel, aInterfaceName, aMessageName, aMessageType);
        }

        public void InitializeRequestMessage(IChannel aChannel, string aLibraryName, string aInterfaceName, string aMessageName)
        {
            InitializeMessage(aChannel, aLibraryName, aInterfaceName, aMessageName, MessageType.Request);
        }

        public void InitializeResponseMessage(IChannel aChannel, string aLibraryName, string aInterfaceName, string aMessageName)
        {
            InitializeMessage(aChannel, aLibraryName, aInterfaceName, aMessageName, MessageType.Response);
        }

        public virtual void InitializeEventMessage(IChannel aChannel, string aInterfaceName, string aMessageName)
        {
            InitializeMessage(aChannel, aInterfaceName, aMessageName, MessageType.Event);
        }

        public void InitializeEventMessage(IChannel aChannel, string aLibraryName, string aInterfaceName, string aMessageName)
        {
            InitializeEventMessage(aChannel, aInterfaceName, aMessageName);
        }

        public virtual void InitializeExceptionMessage(IChannel aChannel, string aInterfaceName, string aMessageName, Exception aException)
        {
            InterfaceName = aInterfaceName;
            MessageName = aMessageName;
            MessageType = MessageType.Exception;
        }

        public virtual void InitializeExceptionMessage(IChannel aChannel, string aLibraryName, string aInterfaceName, string aMessageName, Exception aException)
        {
            InitializeExceptionMessage(aChannel, aInterfaceName, aMessageName, aException);
        }

        public virtual void InitializeMessageEx(IChannel aChannel, MessageType aMessageType)
        {
            MessageType = aMessageType;
        }

        public virtual void InitializeRead(IChannel aChannel) { }
        public virtual void InitializeRequest(IRequest aChannel) { }
        public virtual void FinalizeRequest(IRequest aChannel) { }
        public virtual void SetAttributes(IChannel aChannel, string[] aNames, string[] aValues) { }
        public virtual void ClearAttributes(IChannel aChannel) { }
        public virtual void FinalizeMessage() { }

        public virtual void Clear()
        {
            SerializerInstance = null;
            InterfaceName = "";
            MessageName = "";
        }

        public abstract IMessage Clone();

        protected virtual void CloneFrom(Message aMessage)
        {
            ClientID = aMessage.ClientID;
            fEnvelopes.AddRange(aMessage.fEnvelopes);
        }

        protected abstract void DoWriteToStream(Stream aStream);
        protected abstract void DoReadFromStream(Stream aStream);

        public void WriteToStream(Stream aStream)
        {
            if (fEnvelopes.Count == 0) { DoWriteToStream(aStream); return; }
            MemoryStream ms = new MemoryStream();
            DoWriteToStream(ms);
            byte[] data = ms.ToArray();
            foreach (MessageEnvelope env in fEnvelopes)
            {
                byte[] marker = Encoding.ASCII.GetBytes(env.EnvelopeMarker);
                byte[] wrapped = env.Wrap(data);
                MemoryStream w = new MemoryStream();
                w.WriteByte((byte)'E'); w.WriteByte((byte)'N'); w.WriteByte((byte)'V');
                w.WriteByte((byte)marker.Length);
                w.Write(marker, 0, marker.Length);
                w.Write(wrapped, 0, wrapped.Length);
                data = w.ToArray();
            }
            aStream.Write(data, 0, data.Length);
        }

        public void ReadFromStream(Stream aStream)
        {
            if (fEnvelopes.Count == 0) { DoReadFromStream(aStream); return; }
            MemoryStream ms = new MemoryStream();
            aStream.CopyTo(ms);
            byte[] data = ms.ToArray();
            for (int i = fEnvelopes.Count - 1; i >= 0; i--)
            {
                if (data.Length < 4 || data[0] != 'E' || data[1] != 'N' || data[2] != 'V')
                    throw new InvalidStreamException("Message has no envelope " + fEnvelopes[i].EnvelopeMarker, aStream);
                int len = data[3];
                string marker = Encoding.ASCII.GetString(data, 4, len);
                MessageEnvelope env = fEnvelopes.Find(e => e.EnvelopeMarker == marker);
                if (env == null)
                    throw new InvalidStreamException("Unknown envelope " + marker, aStream);
                byte[] inner = new byte[data.Length - 4 - len];
                Buffer.BlockCopy(data, 4 + len, inner, 0, inner.Length);
                data = env.Unwrap(inner);
            }
            DoReadFromStream(new MemoryStream(data));
        }

        public Stream GetStream()
        {
            MemoryStream ms = new MemoryStream();
            WriteToStream(ms);
            ms.Position = 0;
            return ms;
        }

        public abstract void WriteException(Exception e);
        public abstract Exception ReadException();

        /// <summary>Raises on the caller's side the exception that a server sent back.</summary>
        protected void ProcessException()
        {
            throw ReadException();
        }

        /// <summary>An exception of the SDK's own kinds is rebuilt by its name; any other is a ServerException.</summary>
        protected Exception CreateException(string aClassName, string aMessage)
        {
            Type t = typeof(ServerException).Assembly.GetType("BranoMex.SDK.Exceptions." + aClassName, false);
            if (t != null && typeof(Exception).IsAssignableFrom(t))
            {
                ConstructorInfo c = t.GetConstructor(new Type[] { typeof(string) });
                if (c != null) return (Exception)c.Invoke(new object[] { aMessage });
            }
            return new ServerException(aMessage, true);
        }

        protected static XmlNode SelectLocalNode(XmlNode aParent, string aLocalName)
        {
            foreach (XmlNode n in aParent.ChildNodes)
                if (n.LocalName == aLocalName) return n;
            return null;
        }

        /// <summary>Message names may come with the "ro:" namespace prefix of the SDK's own namespace.</summary>
        protected static string RemoveROPrefix(string aName)
        {
            return aName != null && aName.StartsWith("ro:", StringComparison.OrdinalIgnoreCase) ? aName.Substring(3) : aName;
        }

        public object Read(string aName, Type aType, StreamingFormat aFormat) { return SerializerInstance.Read(aName, aType, aFormat); }
        public void Write(string aName, object aValue, Type aType, StreamingFormat aFormat) { SerializerInstance.Write(aName, aValue, aType, aFormat); }
        public string ReadAnsiString(string aName) { return SerializerInstance.ReadAnsiString(aName); }
        public void WriteAnsiString(string aName, string aValue) { SerializerInstance.WriteAnsiString(aName, aValue); }
        public string ReadWideString(string aName) { return SerializerInstance.ReadWideString(aName); }
        public void WriteWideString(string aName, string aValue) { SerializerInstance.WriteWideString(aName, aValue); }
        public string ReadUtf8String(string aName) { return SerializerInstance.ReadUtf8String(aName); }
        public void WriteUtf8String(string aName, string aValue) { SerializerInstance.WriteUtf8String(aName, aValue); }
        public int ReadInt32(string aName) { return SerializerInstance.ReadInt32(aName); }
        public void WriteInt32(string aName, int aValue) { SerializerInstance.WriteInt32(aName, aValue); }
        public long ReadInt64(string aName) { return SerializerInstance.ReadInt64(aName); }
        public void WriteInt64(string aName, long aValue) { SerializerInstance.WriteInt64(aName, aValue); }
        public double ReadDouble(string aName) { return SerializerInstance.ReadDouble(aName); }
        public void WriteDouble(string aName, double aValue) { SerializerInstance.WriteDouble(aName, aValue); }
        public bool ReadBoolean(string aName) { return SerializerInstance.ReadBoolean(aName); }
        public void WriteBoolean(string aName, bool aValue) { SerializerInstance.WriteBoolean(aName, aValue); }
        public DateTime ReadDateTime(string aName) { return SerializerInstance.ReadDateTime(aName); }
        public void WriteDateTime(string aName, DateTime aValue) { SerializerInstance.WriteDateTime(aName, aValue); }
        public Guid ReadGuid(string aName) { return SerializerInstance.ReadGuid(aName); }
        public void WriteGuid(string aName, Guid aValue) { SerializerInstance.WriteGuid(aName, aValue); }
        public decimal ReadCurrency(string aName) { return SerializerInstance.ReadCurrency(aName); }
        public void WriteCurrency(string aName, decimal aValue) { SerializerInstance.WriteCurrency(aName, aValue); }
        public decimal ReadDecimal(string aName) { return SerializerInstance.ReadDecimal(aName); }
        public void WriteDecimal(string aName, decimal aValue) { SerializerInstance.WriteDecimal(aName, aValue); }
        public Binary ReadBinary(string aName) { return SerializerInstance.ReadBinary(aName); }
        public void WriteBinary(string aName, Stream aValue) { SerializerInstance.WriteBinary(aName, aValue); }
        public object ReadVariant(string aName) { return SerializerInstance.ReadVariant(aName); }
        public void WriteVariant(string aName, object aValue) { SerializerInstance.WriteVariant(aName, aValue); }
        public XmlNode ReadXml(string aName) { return SerializerInstance.ReadXml(aName); }
        public void WriteXml(string aName, XmlNode aValue) { SerializerInstance.WriteXml(aName, aValue); }
    }

    /// <summary>Disposes, at the end of an invoker's call, the objects read or returned on the way.</summary>
    public class ObjectDisposer : IDisposable
    {
        readonly List<object> fObjects;
        public ObjectDisposer() : this(0) { }
        public ObjectDisposer(int aCapacity) { fObjects = new List<object>(aCapacity); }
        public void Add(object aObject) { if (aObject != null) fObjects.Add(aObject); }
        public void Dispose()
        {
            foreach (object o in fObjects)
            {
                IDisposable d = o as IDisposable;
                if (d != null) d.Dispose();
                else if (o is Array)
                    foreach (object e in (Array)o)
                        if (e is IDisposable) ((IDisposable)e).Dispose();
            }
            fObjects.Clear();
        }
    }
}
