// Stand-in for the BranoMex remoting SDK's serializers (part of the SDK core the repo lacks): the
// Serializer base that generated wire classes, proxies and invokers call, the binary serializer of
// BinMessage and the Binary type. Compiled into SeltaTro.dll.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using BranoMex.SDK.Exceptions;
using BranoMex.SDK.Helpers;
using BranoMex.SDK.Types;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace BranoMex.SDK.Types
{
    /// <summary>A block of bytes passed by value over the wire.</summary>
    [Serializable]
    public class Binary : MemoryStream
    {
        public Binary() : base() { }
        public Binary(byte[] aData) : base()
        {
            Write(aData, 0, aData.Length);
            Position = 0;
        }
        public Binary(Stream aStream) : base()
        {
            long p = aStream.CanSeek ? aStream.Position : 0;
            aStream.CopyTo(this);
            if (aStream.CanSeek) aStream.Position = p;
            Position = 0;
        }
        public void SaveToStream(Stream aStream)
        {
            aStream.Write(GetBuffer(), 0, (int)Length);
        }
        public void LoadFromStream(Stream aStream)
        {
            SetLength(0);
            aStream.CopyTo(this);
            Position = 0;
        }
    }
}

namespace BranoMex.SDK
{
    public interface ICustomEnum
    {
        string StringValue { get; set; }
    }

    public interface ICustomArrayType
    {
        Type ElementType { get; }
        void BeforeReadArray();
        void AfterReadArray();
        void BeforeWriteArray();
        void AfterWriteArray();
    }

    /// <summary>Makes the complex types a serializer reads when the stream does not name them.</summary>
    public class TypeFactory
    {
        public virtual ComplexType CreateComplex(string aTypeName)
        {
            Type t = TypeManager.FindType(aTypeName);
            return t == null ? null : (ComplexType)Serializer.CreateInstance(t);
        }

        public virtual ICustomEnum CreateEnum() { throw new NotSupportedException("Custom enums are not supported."); }
        public virtual IList CreateArray() { throw new NotSupportedException("Custom arrays are not supported."); }
    }

    /// <summary>Looks up remotable types and exceptions by name in the assemblies registered for it.</summary>
    public static class TypeManager
    {
        static readonly List<Assembly> fTypeAssemblies = new List<Assembly> { typeof(TypeManager).Assembly };
        public static List<Assembly> TypeAssemblies { get { return fTypeAssemblies; } }

        /// <summary>The scalar type names of a library description (RODL).</summary>
        public static readonly string[] StandardTypes = { "Integer", "DateTime", "Double", "Currency", "WideString", "AnsiString", "Int64", "Boolean", "Variant", "Binary", "Xml", "Guid", "Decimal", "Utf8String", "XsDateTime" };
        public static Type FindType(string aName)
        {
            if (string.IsNullOrEmpty(aName)) return null;
            foreach (Assembly a in fTypeAssemblies.ToArray())
                foreach (Type t in a.GetTypes())
                    if (t.Name == aName && (typeof(ComplexType).IsAssignableFrom(t) || typeof(Exception).IsAssignableFrom(t))) return t;
            return null;
        }
    }

    /// <summary>
    /// Base of the serializers. The typed Read/Write members are the wire format of each scalar;
    /// Read/Write by Type choose among them, and objects, arrays and complex types are built on them.
    /// </summary>
    public abstract class Serializer
    {
        public bool RecordStrictOrder { get; set; } = true;
        public TypeFactory TypeFactory { get; set; }

        public abstract string ReadAnsiString(string iName);
        public abstract string ReadWideString(string iName);
        public abstract string ReadUtf8String(string iName);
        public abstract int ReadInt32(string iName);
        public abstract long ReadInt64(string iName);
        public abstract double ReadDouble(string iName);
        public abstract bool ReadBoolean(string iName);
        public abstract DateTime ReadDateTime(string iName);
        public abstract Guid ReadGuid(string iName);
        public abstract decimal ReadCurrency(string iName);
        public abstract decimal ReadDecimal(string iName);
        public abstract Binary ReadBinary(string iName);
        public abstract object ReadVariant(string iName);
        public abstract XmlNode ReadXml(string iName);
        public abstract Enum ReadEnum(string iName, Type iType);
        public abstract ComplexType ReadComplex(string aName, Type aType);
        public abstract Array ReadArray(string iName, Type iType, StreamingFormat aFormat);
        public virtual ICustomEnum ReadCustomEnum(string iName) { throw new NotSupportedException("Custom enums are not supported."); }
        public virtual IList ReadGenericArray(string iName, Type iType, StreamingFormat aFormat)
        {
            Type elem = iType.GetGenericArguments()[0];
            Array a = ReadArray(iName, elem.MakeArrayType(), aFormat);
            if (a == null) return null;
            IList l = (IList)CreateInstance(iType);
            foreach (object o in a) l.Add(o);
            return l;
        }

        public abstract void WriteAnsiString(string iName, string iValue);
        public abstract void WriteWideString(string iName, string iValue);
        public abstract void WriteUtf8String(string iName, string iValue);
        public abstract void WriteInt32(string iName, int iValue);
        public abstract void WriteInt64(string iName, long iValue);
        public abstract void WriteDouble(string iName, double iValue);
        public abstract void WriteBoolean(string iName, bool iValue);
        public abstract void WriteDateTime(string iName, DateTime iValue);
        public abstract void WriteGuid(string iName, Guid iValue);
        public abstract void WriteCurrency(string iName, decimal iValue);
        public abstract void WriteDecimal(string iName, decimal iValue);
        public abstract void WriteBinary(string name, Stream value);
        public abstract void WriteVariant(string iName, object iValue);
        public abstract void WriteXml(string iName, XmlNode iValue);
        public abstract void WriteEnum(string iName, Enum iValue);
        public abstract void WriteComplex(string aName, ComplexType aValue);
        public abstract void WriteArray(string iName, Array iValue, StreamingFormat aFormat);
        public virtual void WriteCustomEnum(string iName, ICustomEnum iValue) { WriteAnsiString(iName, iValue.StringValue); }
        public virtual void WriteGenericArray(string iName, IList iValue, StreamingFormat aFormat)
        {
            if (iValue == null) { WriteArray(iName, null, aFormat); return; }
            Array a = Array.CreateInstance(iValue.GetType().GetGenericArguments()[0], iValue.Count);
            iValue.CopyTo(a, 0);
            WriteArray(iName, a, aFormat);
        }

        public abstract void ReadFromStream(Stream iStream);
        public abstract void WriteToStream(Stream iStream);

        public virtual object BeginReadObject(string iName, Type aType) { return CreateInstance(aType); }
        public virtual void EndReadObject(string iName, object iValue) { }
        public virtual void BeginWriteObject(string iName, object iValue) { }
        public virtual void EndWriteObject(string iName, object iValue) { }

        internal static object CreateInstance(Type aType)
        {
            object[] r = aType.GetCustomAttributes(typeof(RemotableAttribute), true);
            if (r.Length > 0 && ((RemotableAttribute)r[0]).ActivatorClass != null)
                return ((TypeActivator)Activator.CreateInstance(((RemotableAttribute)r[0]).ActivatorClass)).CreateInstance();
            return Activator.CreateInstance(aType, true);
        }

        static IEnumerable<PropertyInfo> StreamedProperties(Type aType)
        {
            return aType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.DeclaringType != typeof(Exception))
                .OrderBy(p => p.MetadataToken);
        }

        static StreamingFormat FormatOf(PropertyInfo p)
        {
            object[] a = p.GetCustomAttributes(typeof(StreamAsAttribute), true);
            return a.Length > 0 ? ((StreamAsAttribute)a[0]).Format : StreamingFormat.Default;
        }

        /// <summary>Writes the streamed properties of an object (the default body of a complex type).</summary>
        public void WriteObject(object aValue)
        {
            foreach (PropertyInfo p in StreamedProperties(aValue.GetType()))
                Write(p.Name, p.GetValue(aValue, null), p.PropertyType, FormatOf(p));
        }

        public void ReadObject(object aValue)
        {
            foreach (PropertyInfo p in StreamedProperties(aValue.GetType()))
                p.SetValue(aValue, Read(p.Name, p.PropertyType, FormatOf(p)), null);
        }

        public virtual void WriteObject(string iName, object iValue)
        {
            BeginWriteObject(iName, iValue);
            WriteObject(iValue);
            EndWriteObject(iName, iValue);
        }

        public void DoWriteObject(string iName, object iValue) { WriteObject(iName, iValue); }

        public virtual object Read(string aName, Type aType, StreamingFormat aFormat)
        {
            if (aType == typeof(string))
            {
                switch (aFormat)
                {
                    case StreamingFormat.AnsiString: return ReadAnsiString(aName);
                    case StreamingFormat.Utf8String: return ReadUtf8String(aName);
                    default: return ReadWideString(aName);
                }
            }
            if (aType == typeof(int)) return ReadInt32(aName);
            if (aType == typeof(long)) return ReadInt64(aName);
            if (aType == typeof(double) || aType == typeof(float)) return Convert.ChangeType(ReadDouble(aName), aType);
            if (aType == typeof(bool)) return ReadBoolean(aName);
            if (aType == typeof(DateTime)) return ReadDateTime(aName);
            if (aType == typeof(Guid)) return ReadGuid(aName);
            if (aType == typeof(decimal)) return aFormat == StreamingFormat.Currency ? ReadCurrency(aName) : ReadDecimal(aName);
            if (aType == typeof(byte) || aType == typeof(short)) return Convert.ChangeType(ReadInt32(aName), aType);
            if (typeof(Binary).IsAssignableFrom(aType)) return ReadBinary(aName);
            if (typeof(XmlNode).IsAssignableFrom(aType)) return ReadXml(aName);
            if (aType.IsEnum) return ReadEnum(aName, aType);
            if (typeof(ICustomEnum).IsAssignableFrom(aType)) return ReadCustomEnum(aName);
            if (aType.IsArray) return ReadArray(aName, aType, aFormat);
            if (aType.IsGenericType && typeof(IList).IsAssignableFrom(aType)) return ReadGenericArray(aName, aType, aFormat);
            if (typeof(ComplexType).IsAssignableFrom(aType)) return ReadComplex(aName, aType);
            if (aType == typeof(object)) return ReadVariant(aName);
            object o = BeginReadObject(aName, aType);
            ReadObject(o);
            EndReadObject(aName, o);
            return o;
        }

        public void Write(string aName, object aValue, StreamingFormat aFormat)
        {
            Write(aName, aValue, aValue == null ? typeof(object) : aValue.GetType(), aFormat);
        }

        public virtual void Write(string aName, object aValue, Type aType, StreamingFormat aFormat)
        {
            if (aType == typeof(string))
            {
                switch (aFormat)
                {
                    case StreamingFormat.AnsiString: WriteAnsiString(aName, (string)aValue); break;
                    case StreamingFormat.Utf8String: WriteUtf8String(aName, (string)aValue); break;
                    default: WriteWideString(aName, (string)aValue); break;
                }
            }
            else if (aType == typeof(int)) WriteInt32(aName, (int)aValue);
            else if (aType == typeof(long)) WriteInt64(aName, (long)aValue);
            else if (aType == typeof(double) || aType == typeof(float)) WriteDouble(aName, Convert.ToDouble(aValue));
            else if (aType == typeof(bool)) WriteBoolean(aName, (bool)aValue);
            else if (aType == typeof(DateTime)) WriteDateTime(aName, (DateTime)aValue);
            else if (aType == typeof(Guid)) WriteGuid(aName, (Guid)aValue);
            else if (aType == typeof(decimal)) { if (aFormat == StreamingFormat.Currency) WriteCurrency(aName, (decimal)aValue); else WriteDecimal(aName, (decimal)aValue); }
            else if (aType == typeof(byte) || aType == typeof(short)) WriteInt32(aName, Convert.ToInt32(aValue));
            else if (typeof(Stream).IsAssignableFrom(aType)) WriteBinary(aName, (Stream)aValue);
            else if (typeof(XmlNode).IsAssignableFrom(aType)) WriteXml(aName, (XmlNode)aValue);
            else if (aType.IsEnum) WriteEnum(aName, (Enum)aValue);
            else if (typeof(ICustomEnum).IsAssignableFrom(aType)) WriteCustomEnum(aName, (ICustomEnum)aValue);
            else if (aType.IsArray) WriteArray(aName, (Array)aValue, aFormat);
            else if (aType.IsGenericType && typeof(IList).IsAssignableFrom(aType)) WriteGenericArray(aName, (IList)aValue, aFormat);
            else if (typeof(ComplexType).IsAssignableFrom(aType)) WriteComplex(aName, (ComplexType)aValue);
            else if (aType == typeof(object)) WriteVariant(aName, aValue);
            else WriteObject(aName, aValue);
        }
    }

    /// <summary>
    /// The body of a BinMessage: little-endian scalars, strings with an Int32 length in front,
    /// complex values with an "assigned" byte and their type name, arrays with their count.
    /// </summary>
    public class BinSerializer : Serializer
    {
        MemoryStream fStream = new MemoryStream();

        public MemoryStream Stream { get { return fStream; } }

        byte[] ReadBytes(int aCount)
        {
            if (aCount < 0 || aCount > fStream.Length - fStream.Position) BinHelpers.UnexpectedEndOfStream();
            byte[] b = new byte[aCount];
            fStream.Read(b, 0, aCount);
            return b;
        }

        void WriteBytes(byte[] aBuffer) { fStream.Write(aBuffer, 0, aBuffer.Length); }

        string ReadString(Encoding aEncoding, int aCharSize)
        {
            int len = BinHelpers.Int32FromBuffer(ReadBytes(4));
            if (len < 0) return null;
            return aEncoding.GetString(ReadBytes(len * aCharSize));
        }

        void WriteString(string aValue, Encoding aEncoding, int aCharSize)
        {
            if (aValue == null) { WriteBytes(BinHelpers.Int32ToBuffer(-1)); return; }
            byte[] b = aEncoding.GetBytes(aValue);
            WriteBytes(BinHelpers.Int32ToBuffer(b.Length / aCharSize));
            WriteBytes(b);
        }

        static readonly Encoding Ansi = Encoding.GetEncoding(28591);

        public override string ReadAnsiString(string iName) { return ReadString(Ansi, 1); }
        public override string ReadWideString(string iName) { return ReadString(Encoding.Unicode, 2); }
        public override string ReadUtf8String(string iName) { return ReadString(Encoding.UTF8, 1); }
        public override int ReadInt32(string iName) { return BinHelpers.Int32FromBuffer(ReadBytes(4)); }
        public override long ReadInt64(string iName) { return BinHelpers.Int64FromBuffer(ReadBytes(8)); }
        public override double ReadDouble(string iName) { return BitConverter.ToDouble(ReadBytes(8), 0); }
        public override bool ReadBoolean(string iName) { return ReadInt32(iName) != 0; }
        public override DateTime ReadDateTime(string iName) { return BinHelpers.DelphiDateToDateTime(ReadDouble(iName)); }
        public override Guid ReadGuid(string iName) { return new Guid(ReadAnsiString(iName)); }
        public override decimal ReadCurrency(string iName) { return BinHelpers.CurrencyFromBuffer(ReadBytes(8)); }
        public override decimal ReadDecimal(string iName)
        {
            int[] bits = new int[4];
            for (int i = 0; i < 4; i++) bits[i] = ReadInt32(iName);
            return new decimal(bits);
        }
        public override Binary ReadBinary(string iName)
        {
            if (ReadBytes(1)[0] == 0) return null;
            return new Binary(ReadBytes(ReadInt32(iName)));
        }
        public override object ReadVariant(string iName)
        {
            switch (ReadBytes(1)[0])
            {
                case 0: return null;
                case 1: return ReadInt32(iName);
                case 2: return ReadInt64(iName);
                case 3: return ReadDouble(iName);
                case 4: return ReadBoolean(iName);
                case 5: return ReadDateTime(iName);
                case 6: return ReadDecimal(iName);
                default: return ReadWideString(iName);
            }
        }
        public override XmlNode ReadXml(string iName)
        {
            string s = ReadUtf8String(iName);
            if (s == null) return null;
            XmlDocument d = new XmlDocument();
            d.LoadXml(s);
            return d.DocumentElement;
        }
        public override Enum ReadEnum(string iName, Type iType) { return (Enum)Enum.ToObject(iType, ReadBytes(1)[0]); }

        public override ComplexType ReadComplex(string aName, Type aType)
        {
            if (ReadBytes(1)[0] == 0) return null;
            string typeName = ReadAnsiString(aName);
            Type t = aType;
            if (t == null || t.IsAbstract || t.Name != typeName)
                t = TypeManager.FindType(typeName) ?? aType;
            ComplexType c = TypeFactory != null ? TypeFactory.CreateComplex(typeName) : (ComplexType)CreateInstance(t);
            c.ReadComplex(this);
            return c;
        }

        public override Array ReadArray(string iName, Type iType, StreamingFormat aFormat)
        {
            if (ReadBytes(1)[0] == 0) return null;
            int n = ReadInt32(iName);
            Type elem = iType.GetElementType();
            Array a = Array.CreateInstance(elem, n);
            for (int i = 0; i < n; i++) a.SetValue(Read(iName, elem, aFormat), i);
            return a;
        }

        public override void WriteAnsiString(string iName, string iValue) { WriteString(iValue, Ansi, 1); }
        public override void WriteWideString(string iName, string iValue) { WriteString(iValue, Encoding.Unicode, 2); }
        public override void WriteUtf8String(string iName, string iValue) { WriteString(iValue, Encoding.UTF8, 1); }
        public override void WriteInt32(string iName, int iValue) { WriteBytes(BinHelpers.Int32ToBuffer(iValue)); }
        public override void WriteInt64(string iName, long iValue) { WriteBytes(BinHelpers.Int64ToBuffer(iValue)); }
        public override void WriteDouble(string iName, double iValue) { WriteBytes(BitConverter.GetBytes(iValue)); }
        public override void WriteBoolean(string iName, bool iValue) { WriteInt32(iName, iValue ? 1 : 0); }
        public override void WriteDateTime(string iName, DateTime iValue) { WriteDouble(iName, BinHelpers.DateTimeToDelphiDate(iValue)); }
        public override void WriteGuid(string iName, Guid iValue) { WriteAnsiString(iName, iValue.ToString("B").ToUpper()); }
        public override void WriteCurrency(string iName, decimal iValue) { WriteBytes(BinHelpers.CurrencyToBuffer(iValue)); }
        public override void WriteDecimal(string iName, decimal iValue)
        {
            foreach (int b in decimal.GetBits(iValue)) WriteInt32(iName, b);
        }
        public override void WriteBinary(string name, Stream value)
        {
            if (value == null) { fStream.WriteByte(0); return; }
            fStream.WriteByte(1);
            byte[] b = StreamHelpers.StreamToBuffer(value, true);
            WriteInt32(name, b.Length);
            WriteBytes(b);
        }
        public override void WriteVariant(string iName, object iValue)
        {
            if (iValue == null || iValue is DBNull) { fStream.WriteByte(0); return; }
            if (iValue is int) { fStream.WriteByte(1); WriteInt32(iName, (int)iValue); }
            else if (iValue is long) { fStream.WriteByte(2); WriteInt64(iName, (long)iValue); }
            else if (iValue is double || iValue is float) { fStream.WriteByte(3); WriteDouble(iName, Convert.ToDouble(iValue)); }
            else if (iValue is bool) { fStream.WriteByte(4); WriteBoolean(iName, (bool)iValue); }
            else if (iValue is DateTime) { fStream.WriteByte(5); WriteDateTime(iName, (DateTime)iValue); }
            else if (iValue is decimal) { fStream.WriteByte(6); WriteDecimal(iName, (decimal)iValue); }
            else { fStream.WriteByte(7); WriteWideString(iName, Convert.ToString(iValue)); }
        }
        public override void WriteXml(string iName, XmlNode iValue) { WriteUtf8String(iName, iValue == null ? null : iValue.OuterXml); }
        public override void WriteEnum(string iName, Enum iValue) { fStream.WriteByte(Convert.ToByte(iValue)); }

        public override void WriteComplex(string aName, ComplexType aValue)
        {
            if (aValue == null) { fStream.WriteByte(0); return; }
            fStream.WriteByte(1);
            WriteAnsiString(aName, aValue.TypeName);
            aValue.WriteComplex(this);
        }

        public override void WriteArray(string iName, Array iValue, StreamingFormat aFormat)
        {
            if (iValue == null) { fStream.WriteByte(0); return; }
            fStream.WriteByte(1);
            WriteInt32(iName, iValue.Length);
            Type elem = iValue.GetType().GetElementType();
            foreach (object o in iValue) Write(iName, o, elem, aFormat);
        }

        public override void ReadFromStream(Stream iStream)
        {
            fStream = new MemoryStream();
            iStream.CopyTo(fStream);
            fStream.Position = 0;
        }

        public override void WriteToStream(Stream iStream)
        {
            iStream.Write(fStream.GetBuffer(), 0, (int)fStream.Length);
        }

        /// <summary>Int32 length of the plain body, then the body deflated (zlib).</summary>
        public void WriteToCompressedStream(Stream iStream)
        {
            iStream.Write(BinHelpers.Int32ToBuffer((int)fStream.Length), 0, 4);
            DeflaterOutputStream z = new DeflaterOutputStream(iStream) { IsStreamOwner = false };
            z.Write(fStream.GetBuffer(), 0, (int)fStream.Length);
            z.Finish();
        }

        public void ReadFromCompressedStream(Stream iStream, int aMaxSize, bool aEnforceMaxSize)
        {
            byte[] l = new byte[4];
            if (iStream.Read(l, 0, 4) != 4) BinHelpers.UnexpectedEndOfStream();
            int size = BinHelpers.Int32FromBuffer(l);
            if (aEnforceMaxSize && size > aMaxSize)
                throw new InvalidStreamException(string.Format("Decompressed message size {0} exceeds the maximum of {1} bytes.", size, aMaxSize), iStream);
            fStream = new MemoryStream();
            new InflaterInputStream(iStream) { IsStreamOwner = false }.CopyTo(fStream);
            fStream.Position = 0;
        }
    }
}
