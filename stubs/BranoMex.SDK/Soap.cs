// Stand-in for the SOAP serializer of the BranoMex remoting SDK core (missing from the repo), under
// 004's SoapMessage: literal XML elements named after the parameters and fields, arrays as repeated
// items, the SOAP date format. Compiled into SeltaTro.dll.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using BranoMex.SDK.Helpers;
using BranoMex.SDK.Types;

namespace BranoMex.SDK
{
    /// <summary>
    /// SoapSerializer reads and writes named values as child elements of the node given to
    /// SetCurrentNode, with text through XmlConvert, dates as yyyy-MM-ddTHH:mm:ss, Guids uppercase
    /// in braces and binary data as base64. An element that is missing or carries xsi:nil="true"
    /// reads as null or as the type's default, and a null value is written as an empty element with
    /// xsi:nil="true". Complex values, arrays and objects are written into a new child element: the
    /// current node is swapped and restored in a finally block. Arrays are written as elements
    /// named item and read by wrapping a copy of each element child in a temporary holder element.
    /// Exception details copy the public writable properties not declared on Exception, and stream
    /// reading and writing are handed to the owning SoapMessage.
    /// </summary>
    public enum SoapMode { Unknown, RPCEncoding, RPCLiteral, DocumentLiteral }

    [Flags]
    public enum SoapSerializationOptions
    {
        None = 0,
        SendUntyped = 1,
        StrictStructureFieldOrder = 2,
        Document = 4,
        SplitServiceWsdls = 8,
        SplitServiceRodls = 16,
        Soap12 = 32,
        WriteMultiRefObject = 64,
        WriteMultiRefArray = 128,
        EncodedXml = 256,
        ShowClientID = 512,
    }

    public delegate void SoapFaultHandler(object sender, SoapFaultArgs e);

    public class SoapSerializer : Serializer
    {
        readonly SoapMessage fOwner;
        XmlNode fCurrent;

        public SoapSerializer(SoapMessage aOwner) { fOwner = aOwner; }

        public string CurrentNamespace { get; set; }
        public string Prefix { get { return "v1"; } }

        public void SetCurrentNode(XmlNode aNode) { fCurrent = aNode; }

        public static string RemoveNamespace(string aName)
        {
            int i = aName.LastIndexOf(':');
            return i < 0 ? aName : aName.Substring(i + 1);
        }

        public static XmlNode GetNodeByLocalName(XmlNode aParent, string aName)
        {
            foreach (XmlNode n in aParent.ChildNodes)
                if (n.NodeType == XmlNodeType.Element && n.LocalName == aName) return n;
            return null;
        }

        public static string SOAPDateTimeToStr(DateTime aValue)
        {
            return aValue.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static DateTime StrToSOAPDateTime(string aValue)
        {
            if (string.IsNullOrEmpty(aValue)) return DateTime.MinValue;
            return DateTime.Parse(aValue, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        XmlNode Find(string aName)
        {
            XmlNode n = GetNodeByLocalName(fCurrent, aName);
            if (n == null) return null;
            XmlAttribute nil = n.Attributes == null ? null : n.Attributes["nil", SoapMessage.ns_XsiUri];
            return nil != null && nil.Value == "true" ? null : n;
        }

        string Text(string aName)
        {
            XmlNode n = Find(aName);
            return n == null ? null : n.InnerText;
        }

        XmlElement Add(string aName)
        {
            XmlElement e = fCurrent.OwnerDocument.CreateElement(aName);
            fCurrent.AppendChild(e);
            return e;
        }

        void AddText(string aName, string aValue)
        {
            XmlElement e = Add(aName);
            if (aValue == null)
            {
                XmlAttribute nil = fCurrent.OwnerDocument.CreateAttribute(SoapMessage.ns_Xsi, "nil", SoapMessage.ns_XsiUri);
                nil.Value = "true";
                e.Attributes.Append(nil);
            }
            else e.InnerText = aValue;
        }

        public override string ReadAnsiString(string iName) { return Text(iName); }
        public override string ReadWideString(string iName) { return Text(iName); }
        public override string ReadUtf8String(string iName) { return Text(iName); }
        public override int ReadInt32(string iName) { string s = Text(iName); return s == null ? 0 : XmlConvert.ToInt32(s); }
        public override long ReadInt64(string iName) { string s = Text(iName); return s == null ? 0 : XmlConvert.ToInt64(s); }
        public override double ReadDouble(string iName) { string s = Text(iName); return s == null ? 0 : XmlConvert.ToDouble(s); }
        public override bool ReadBoolean(string iName) { string s = Text(iName); return s != null && XmlConvert.ToBoolean(s.ToLowerInvariant()); }
        public override DateTime ReadDateTime(string iName) { return StrToSOAPDateTime(Text(iName)); }
        public override Guid ReadGuid(string iName) { string s = Text(iName); return s == null ? Guid.Empty : new Guid(s); }
        public override decimal ReadCurrency(string iName) { return ReadDecimal(iName); }
        public override decimal ReadDecimal(string iName) { string s = Text(iName); return s == null ? 0 : XmlConvert.ToDecimal(s); }
        public override Binary ReadBinary(string iName) { string s = Text(iName); return s == null ? null : new Binary(Convert.FromBase64String(s)); }
        public override object ReadVariant(string iName) { return Text(iName); }
        public override XmlNode ReadXml(string iName) { XmlNode n = Find(iName); return n == null ? null : n.FirstChild; }
        public override Enum ReadEnum(string iName, Type iType) { return (Enum)Enum.Parse(iType, Text(iName)); }

        public override ComplexType ReadComplex(string aName, Type aType)
        {
            XmlNode n = Find(aName);
            if (n == null) return null;
            ComplexType c = TypeFactory != null ? TypeFactory.CreateComplex(aType.Name) : (ComplexType)CreateInstance(aType);
            XmlNode old = fCurrent;
            fCurrent = n;
            try { c.ReadComplex(this); }
            finally { fCurrent = old; }
            return c;
        }

        public override Array ReadArray(string iName, Type iType, StreamingFormat aFormat)
        {
            XmlNode n = Find(iName);
            if (n == null) return null;
            Type elem = iType.GetElementType();
            ArrayList items = new ArrayList();
            XmlNode old = fCurrent;
            try
            {
                foreach (XmlNode item in n.ChildNodes)
                {
                    if (item.NodeType != XmlNodeType.Element) continue;
                    XmlElement holder = item.OwnerDocument.CreateElement("holder");
                    holder.AppendChild(item.CloneNode(true));
                    fCurrent = holder;
                    items.Add(Read(item.LocalName, elem, aFormat));
                }
            }
            finally { fCurrent = old; }
            Array a = Array.CreateInstance(elem, items.Count);
            items.CopyTo(a);
            return a;
        }

        public override void WriteAnsiString(string iName, string iValue) { AddText(iName, iValue); }
        public override void WriteWideString(string iName, string iValue) { AddText(iName, iValue); }
        public override void WriteUtf8String(string iName, string iValue) { AddText(iName, iValue); }
        public override void WriteInt32(string iName, int iValue) { AddText(iName, XmlConvert.ToString(iValue)); }
        public override void WriteInt64(string iName, long iValue) { AddText(iName, XmlConvert.ToString(iValue)); }
        public override void WriteDouble(string iName, double iValue) { AddText(iName, XmlConvert.ToString(iValue)); }
        public override void WriteBoolean(string iName, bool iValue) { AddText(iName, iValue ? "true" : "false"); }
        public override void WriteDateTime(string iName, DateTime iValue) { AddText(iName, SOAPDateTimeToStr(iValue)); }
        public override void WriteGuid(string iName, Guid iValue) { AddText(iName, iValue.ToString("B").ToUpper()); }
        public override void WriteCurrency(string iName, decimal iValue) { WriteDecimal(iName, iValue); }
        public override void WriteDecimal(string iName, decimal iValue) { AddText(iName, XmlConvert.ToString(iValue)); }
        public override void WriteBinary(string name, Stream value)
        {
            AddText(name, value == null ? null : Convert.ToBase64String(StreamHelpers.StreamToBuffer(value, true)));
        }
        public override void WriteVariant(string iName, object iValue) { AddText(iName, iValue == null ? null : Convert.ToString(iValue, CultureInfo.InvariantCulture)); }
        public override void WriteXml(string iName, XmlNode iValue)
        {
            XmlElement e = Add(iName);
            if (iValue != null) e.AppendChild(e.OwnerDocument.ImportNode(iValue, true));
        }
        public override void WriteEnum(string iName, Enum iValue) { AddText(iName, iValue.ToString()); }

        public override void WriteComplex(string aName, ComplexType aValue)
        {
            if (aValue == null) { AddText(aName, null); return; }
            XmlNode old = fCurrent;
            fCurrent = Add(aName);
            try { aValue.WriteComplex(this); }
            finally { fCurrent = old; }
        }

        public override void WriteArray(string iName, Array iValue, StreamingFormat aFormat)
        {
            if (iValue == null) { AddText(iName, null); return; }
            XmlNode old = fCurrent;
            fCurrent = Add(iName);
            try
            {
                Type elem = iValue.GetType().GetElementType();
                foreach (object o in iValue) Write("item", o, elem, aFormat);
            }
            finally { fCurrent = old; }
        }

        public override void WriteObject(string iName, object iValue)
        {
            XmlNode old = fCurrent;
            fCurrent = Add(iName);
            try { WriteObject(iValue); }
            finally { fCurrent = old; }
        }

        public override void ReadFromStream(Stream iStream) { fOwner.ReadFromStream(iStream); }
        public override void WriteToStream(Stream iStream) { fOwner.WriteToStream(iStream); }

        /// <summary>The public settable properties of a ServerException, as the detail of a fault.</summary>
        public void WriteExceptionDetails(Exception aException, XmlNode aNode)
        {
            XmlNode old = fCurrent;
            fCurrent = aNode;
            try
            {
                foreach (PropertyInfo p in aException.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (p.CanWrite && p.DeclaringType != typeof(Exception) && (p.PropertyType.IsPrimitive || p.PropertyType == typeof(string)))
                        Write(p.Name, p.GetValue(aException, null), p.PropertyType, StreamingFormat.Default);
            }
            finally { fCurrent = old; }
        }

        public void ReadExceptionDetails(Exception aException, XmlNode aNode)
        {
            XmlNode old = fCurrent;
            fCurrent = aNode;
            try
            {
                foreach (PropertyInfo p in aException.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (p.CanWrite && p.DeclaringType != typeof(Exception) && Find(p.Name) != null)
                        p.SetValue(aException, Read(p.Name, p.PropertyType, StreamingFormat.Default), null);
            }
            finally { fCurrent = old; }
        }
    }
}
