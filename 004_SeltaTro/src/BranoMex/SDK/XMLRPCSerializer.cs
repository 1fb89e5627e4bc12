/*
 * Converts messages to and from XML-RPC documents. For writing, a serializer opens a methodCall or
 * methodResponse envelope into a memory buffer. Each Write call then wraps its value in param,
 * member or plain value markup, chosen by the current nesting state, and WriteToStream closes the
 * envelope and copies the buffer out. For reading, the stream is loaded into an XmlDocument and a
 * cursor element walks params, array items or struct members; a stack of nesting states is saved
 * and restored around structs and arrays. XmlRpcMessage chooses the serializer kind from the
 * message type, maps faults to and from exceptions, and splits incoming method names into
 * interface and message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text;
using System.Reflection;
using BranoMex.SDK.Types;
using System.Collections;
using System.Globalization;

namespace BranoMex.SDK
{
	/// <summary>
	/// Kind of envelope: a call, a normal response with params, or a response carrying a fault
	/// struct.
	/// </summary>
	public enum XmlRpcType { Request, Response, FaultResponse };

#region Serializer

	public class XmlRpcSerializer : Serializer
	{
		/// <summary>
		/// Written form of dateTime.iso8601 values: a date part, a literal T, then a
		/// colon-separated time, with no time zone.
		/// </summary>
		private const string DateFormat = "yyyyMMdd\\THH:mm:ss";
		/// <summary>
		/// Used only when reading, as a fallback when the colon-separated form fails to parse.
		/// </summary>
		private const string OldDateFormat = "yyyyMMdd\\THHmmss";

		private XmlWriter fWriter;
		private XmlDocument fReader;

		private MemoryStream fData;
		/// <summary>
		/// fStates is a growable stack of the states that enclose the current one, fStateCount is
		/// its depth, and fCurrState is the innermost state, starting at Params.
		/// </summary>
		private int fStateCount;
		private StateKind[] fStates;
		private StateKind fCurrState = StateKind.Params;
		/// <summary>
		/// Nesting context that decides how the next value is wrapped on write and how it is
		/// located on read.
		/// </summary>
		private enum StateKind
		{
			Params, Array, Struct
		};

		private XmlRpcType fType;
		public XmlRpcType Type { get { return fType; } }

		private string fMethodName;
		public string MethodName { get { return fMethodName; } set { fMethodName = value; } }

		/// <summary>
		/// Read cursor: the next param or array item to consume, or the enclosing struct while
		/// members are read by name.
		/// </summary>
		private XmlElement fCurrentParamElement;


		/// <summary>
		/// Read-mode constructor: the writer and buffer stay unset, so the Write methods need an
		/// instance built with the other constructor.
		/// </summary>
		public XmlRpcSerializer(Stream Data)
		{
			ReadFromStream(Data);
		}

		/// <summary>
		/// Expects the cursor on the fault element set by ReadFromStream. Reads faultCode from an
		/// i4 and faultString from a string member, and throws XmlRpcSerializationException if
		/// either is missing. Non-numeric code text throws from int.Parse.
		/// </summary>
		public void ReadException(out string Val, out int Code)
		{
			XmlElement xVal = fCurrentParamElement.SelectSingleNode("value/struct/member[name='faultCode']/value/i4") as XmlElement;
			if (null == xVal)
				throw new XmlRpcSerializationException();
			Code = int.Parse(xVal.InnerText);                        

			xVal = fCurrentParamElement.SelectSingleNode("value/struct/member[name='faultString']/value/string") as XmlElement;
			if (null == xVal)
				throw new XmlRpcSerializationException();
			Val = xVal.InnerText;
		}
		
		public XmlRpcSerializer(XmlRpcType iType, string iMethodName)
		{
			//we're starting fresh 
			fType = iType;
			fData = new MemoryStream();  //simple memory stream - we're serializing here!
			// UTF8Encoding(false) keeps a byte-order mark out of the XML output.
			fWriter = new XmlTextWriter(fData, new UTF8Encoding(false));

			switch (iType) {
				case XmlRpcType.FaultResponse:
					fWriter.WriteStartElement("methodResponse");
					fWriter.WriteStartElement("fault");
					// Fault content is a bare value, not a param. Array state makes BeginValue add
					// only the value element.
					fCurrState = StateKind.Array;
					break;
				case XmlRpcType.Response:
					fWriter.WriteStartElement("methodResponse");
					fWriter.WriteStartElement("params"); 
					break;
				case XmlRpcType.Request:
					fWriter.WriteStartElement("methodCall");
					// The method name is written only for requests; responses carry none even when
					// one is passed.
					fWriter.WriteStartElement("methodName");             
					fWriter.WriteString(iMethodName);
					fWriter.WriteEndElement();
					fWriter.WriteStartElement("params");             
					break;
			}           
		}

		/// <summary>
		/// Writes the fault as a struct with faultCode and faultString members, which is the shape
		/// ReadException looks for. In a FaultResponse the Array state wraps it in just a value
		/// element.
		/// </summary>
		public void WriteException(int Code, string Msg) {
			BeginWriteObject("", "");
			WriteInt32("faultCode", Code);
			WriteWideString("faultString", Msg);      
			EndWriteObject("", "");
		}

		/// <summary>
		/// Writes an empty nil element where a value's type element would go.
		/// </summary>
		public void WriteNullValue() {
			fWriter.WriteStartElement("nil");
			fWriter.WriteEndElement();
		}

		/// <summary>
		/// Saves the current state on the stack and makes iKind current. The stack starts at 4
		/// slots and grows by 4 when full; for example, a fifth push copies into an 8-slot array.
		/// </summary>
		private void PushState(StateKind iKind) {
			if (fStates == null)
				fStates = new StateKind[4];

			if (fStateCount == fStates.Length) {
				StateKind[] lStates = new StateKind[fStates.Length + 4];
				Array.Copy(fStates, lStates, fStates.Length);
				fStates = lStates;
			}
			fStates[fStateCount] = fCurrState;
			fStateCount++;
			fCurrState = iKind;
		}

		/// <summary>
		/// Returns the state being left and restores the saved one. Popping an empty stack throws.
		/// </summary>
		private StateKind PopState() {
			if (fStateCount == 0)
				throw new XmlRpcSerializationException("Invalid state");

			fStateCount--;
			StateKind res = fCurrState;
			fCurrState = fStates[fStateCount];
			return res;
		}

		/// <summary>
		/// Opens the markup around one value: param in Params, a member with a name child in
		/// Struct, nothing extra in Array, then a value element in every state.
		/// </summary>
		private void BeginValue(string iName) {
			switch (fCurrState) {
				case StateKind.Params:
					fWriter.WriteStartElement("param");
					break;
				case StateKind.Struct:
					fWriter.WriteStartElement("member");
					fWriter.WriteStartElement("name");
					fWriter.WriteString(iName);
					fWriter.WriteEndElement();
					break;
			}
			fWriter.WriteStartElement("value");
		}

		/// <summary>
		/// Closes the value, then also the param or member in Params and Struct, mirroring
		/// BeginValue. It must run in the same state BeginValue saw, which is why callers pop their
		/// own state first.
		/// </summary>
		private void EndValue() {
			fWriter.WriteEndElement();
			switch (fCurrState) {
				case StateKind.Params:
					fWriter.WriteEndElement();
					break;
				case StateKind.Struct:
					fWriter.WriteEndElement();
					break;
			}
		}

		/// <summary>
		/// Opens the value before pushing Struct, so the value is wrapped for the outer state while
		/// its members get member markup.
		/// </summary>
		public override void BeginWriteObject(string iName, object iValue) {
			BeginValue(iName);
			PushState(StateKind.Struct);
			fWriter.WriteStartElement("struct");
		}

		/// <summary>
		/// Pops before EndValue so the closing markup matches the state BeginValue saw. iName and
		/// iValue are not used.
		/// </summary>
		public override void EndWriteObject(string iName, object iValue) {
			if (PopState() != StateKind.Struct)
				throw new XmlRpcSerializationException("Invalid state");

			fWriter.WriteEndElement();
			EndValue();
		}

		public override void WriteAnsiString(string iName, string iValue) {
			BeginValue(iName);
			fWriter.WriteStartElement("string");
			fWriter.WriteString(iValue);
			fWriter.WriteEndElement();
			EndValue();
		}

		/// <summary>
		/// A null array becomes a nil value. Otherwise each item goes through Write with an empty
		/// name in Array state, giving value elements under array/data.
		/// </summary>
		public override void WriteArray(string iName, Array iValue, StreamingFormat aFormat) {
			BeginValue(iName);
			if (iValue != null) {
				fWriter.WriteStartElement("array");
				PushState(StateKind.Array);
				fWriter.WriteStartElement("data");
				foreach (object lItem in iValue)
					Write("", lItem, aFormat);
				if (PopState() != StateKind.Array)
					throw new XmlRpcSerializationException("Invalid state");
				fWriter.WriteEndElement();
				fWriter.WriteEndElement();
			}
			else
				WriteNullValue();
			EndValue();
		}

		/// <summary>
		/// Rewinds the stream, reads its whole length into one buffer and writes it as base64 text,
		/// so the stream must support Seek and Length.
		/// </summary>
		public override void WriteBinary(string iName, Stream iValue) {
			BeginValue(iName);
			if (iValue != null) {
				fWriter.WriteStartElement("base64");           
				iValue.Seek(0, SeekOrigin.Begin);
				byte[] lData = new byte[iValue.Length];
				iValue.Read(lData, 0, lData.Length);
				fWriter.WriteString(Convert.ToBase64String(lData));
				fWriter.WriteEndElement();
			}
			else
				WriteNullValue();
			EndValue();
		}

		public override void WriteBoolean(string iName, bool iValue) {
			BeginValue(iName);
			fWriter.WriteStartElement("boolean");
			// Booleans are written as 1 or 0; ReadBoolean treats only a trimmed 1 as true.
			fWriter.WriteString((iValue ? 1 : 0).ToString());
			fWriter.WriteEndElement();
			EndValue();
		}

		public override void WriteDateTime(string iName, DateTime iValue) {
			BeginValue(iName);
			fWriter.WriteStartElement("dateTime.iso8601");
			// InvariantInfo keeps the text independent of the current culture.
			fWriter.WriteString(iValue.ToString(DateFormat, DateTimeFormatInfo.InvariantInfo));
			fWriter.WriteEndElement();
			EndValue();
		}

		/// <summary>
		/// Currency shares the decimal form, a string element, so it reads back through
		/// ReadDecimal.
		/// </summary>
		public override void WriteCurrency(string iName, decimal iValue) {
			WriteDecimal(iName, iValue);
		}

		/// <summary>
		/// The D format is hyphenated with no braces, and ReadGuid parses it back through the Guid
		/// constructor.
		/// </summary>
		public override void WriteGuid(string iName, Guid iValue) {
			WriteWideString(iName, iValue.ToString("D"));
		}

		/// <summary>
		/// Written as a string rather than a double, so the full decimal digits survive.
		/// </summary>
		public override void WriteDecimal(string iName, decimal iValue) {
			BeginValue(iName);
			fWriter.WriteStartElement("string");
			fWriter.WriteString(iValue.ToString(NumberFormatInfo.InvariantInfo));
			fWriter.WriteEndElement();
			EndValue();
		}

		public override void WriteDouble(string iName, double iValue) {
			BeginValue(iName);
			fWriter.WriteStartElement("double");
			fWriter.WriteString(iValue.ToString(NumberFormatInfo.InvariantInfo));
			fWriter.WriteEndElement();
			EndValue();
		}

		/// <summary>
		/// Enums are written by name via ToString, which ReadEnum turns back with Enum.Parse.
		/// </summary>
		public override void WriteEnum(string iName, Enum iValue) {
			BeginValue(iName);
			fWriter.WriteStartElement("string");
			fWriter.WriteString(iValue.ToString());
			fWriter.WriteEndElement();
			EndValue();
		}

		public override void WriteCustomEnum(string iName, ICustomEnum iValue) {
			BeginValue(iName);
			fWriter.WriteStartElement("string");
			fWriter.WriteString(iValue.StringValue);
			fWriter.WriteEndElement();
			EndValue();
		}

		public override void WriteInt32(string iName, Int32 iValue) {
			BeginValue(iName);
			fWriter.WriteStartElement("i4");
			fWriter.WriteString(iValue.ToString());
			fWriter.WriteEndElement();
			EndValue();
		}

		/// <summary>
		/// Int64 goes out as a string element, which ReadInt64 parses back with long.Parse.
		/// </summary>
		public override void WriteInt64(string iName, Int64 iValue) {
			BeginValue(iName);
			fWriter.WriteStartElement("string");
			fWriter.WriteString(iValue.ToString());
			fWriter.WriteEndElement();
			EndValue();
		}

		/// <summary>
		/// Produces the same markup as WriteAnsiString and WriteWideString; the byte encoding comes
		/// from the UTF-8 writer, not from this method.
		/// </summary>
		public override void WriteUtf8String(string iName, string iValue) {
			BeginValue(iName);
			fWriter.WriteStartElement("string");
			fWriter.WriteString(iValue);
			fWriter.WriteEndElement();
			EndValue();
		}

		public override void WriteWideString(string iName, string iValue) {
			BeginValue(iName);
			fWriter.WriteStartElement("string");
			fWriter.WriteString(iValue);
			fWriter.WriteEndElement();
			EndValue();
		}

		/// <summary>
		/// The two WriteEndElement calls close what the constructor left open: params or fault,
		/// then the root. The buffer is then flushed, rewound and copied whole into iStream.
		/// </summary>
		public override void WriteToStream(Stream iStream) {
			fWriter.WriteEndElement();
			fWriter.WriteEndElement();
			fWriter.Flush();
			fData.Position = 0;
			fData.WriteTo(iStream);
		}

		/// <summary>
		/// Variants are stringified with ToString and written as strings, so reading them back
		/// yields text, not the original type.
		/// </summary>
		public override void WriteVariant(string iName, object iValue) {
			WriteWideString(iName, iValue.ToString());
		}

		/// <summary>
		/// Finds the type element of the next value and moves the cursor where needed. In Array
		/// state the cursor is a value element: its first child is taken and the cursor steps to
		/// the next sibling. In Params state the cursor is a param whose value child is unwrapped.
		/// In Struct state the cursor stays on the struct and the member is found by name, so
		/// members can be read in any order.
		/// </summary>
		private XmlElement GetValueNodeContentsForName(string iName) {
			XmlElement paramValueNode = null;
			if (fCurrentParamElement == null)
				throw new XmlRpcSerializationException();

			switch (fCurrState) {
				case StateKind.Array:
					paramValueNode = fCurrentParamElement.FirstChild as XmlElement;
					// After the last item the sibling is null, which ends the loops in ReadArray
					// and ReadGenericArray.
					fCurrentParamElement = fCurrentParamElement.NextSibling as XmlElement;
					break;
				case StateKind.Params:
					paramValueNode = fCurrentParamElement.FirstChild as XmlElement;
					if (paramValueNode == null)
						throw new XmlRpcSerializationException();
					// The child is unwrapped only when it is named value; otherwise it is returned
					// as it is.
					if (paramValueNode.Name == "value")
						paramValueNode = paramValueNode.FirstChild as XmlElement;
					fCurrentParamElement = fCurrentParamElement.NextSibling as XmlElement;
					break;
				case StateKind.Struct:
					paramValueNode = fCurrentParamElement;
					if (paramValueNode == null)
						throw new XmlRpcSerializationException();
					paramValueNode = paramValueNode.SelectSingleNode("member[name='" + iName + "']/value") as XmlElement;
					if (paramValueNode == null)
						throw new XmlRpcSerializationException();
					paramValueNode = paramValueNode.FirstChild as XmlElement;
					break;
			}

			return paramValueNode;
		}

		/// <summary>
		/// Reads a struct into a ComplexType. The instance is created by TypeFactory when one is
		/// set, otherwise by TypeManager from the short type name, and it reads its own members
		/// while the cursor sits on the struct. A missing or nil value returns null without
		/// touching the state stack.
		/// </summary>
		public override ComplexType ReadComplex(string aName, Type aType) {
			ComplexType res = null;
			XmlElement currNode = GetValueNodeContentsForName(aName);
			if (currNode == null || currNode.Name == "nil")
				return null;
			if (currNode.Name != "struct")
				throw new XmlRpcSerializationException();

			// Struct is pushed before the cursor moves onto the struct, so the member reads below
			// look up names inside it.
			PushState(StateKind.Struct);
			fCurrentParamElement = currNode;

			string lTypeName = aType.Name;
			if (TypeFactory != null)
				res = TypeFactory.CreateComplex(lTypeName);
			else
				res = (ComplexType)TypeManager.CreateInstanceOfType(lTypeName);
			
			res.ReadComplex(this);

			if (currNode == null || currNode.Name != "struct")
				throw new XmlRpcSerializationException();
			if (PopState() != StateKind.Struct)
				throw new XmlRpcSerializationException();

			// Climbs from the struct back to the element that held it, then steps to its sibling.
			// An array item sits in value (1 level), a param in value/param (2), a member in
			// value/member/struct (3), where the cursor stays on that outer struct.
			switch (fCurrState) {
				case StateKind.Array:
					currNode = currNode.ParentNode as XmlElement;
					break;
				case StateKind.Params:
					currNode = currNode.ParentNode.ParentNode as XmlElement;
					break;
				case StateKind.Struct:
					fCurrentParamElement = currNode.ParentNode.ParentNode.ParentNode as XmlElement;
					return res;
			}
			// After an array item or param, the cursor moves past it; a null sibling marks the end
			// of the sequence.
			fCurrentParamElement = currNode.NextSibling as XmlElement;
			return res;
		}

		/// <summary>
		/// Pushes Struct so each member the object writes gets member and name markup. A null value
		/// writes nil inside the value instead.
		/// </summary>
		public override void WriteComplex(string aName, ComplexType aValue) {
			BeginValue(aName);
			if (aValue == null) {
				WriteNullValue();
			}
			else {
				PushState(StateKind.Struct);
				fWriter.WriteStartElement("struct");

				aValue.WriteComplex(this);

				if (PopState() != StateKind.Struct)
					throw new XmlRpcSerializationException("Invalid state");
				fWriter.WriteEndElement();
			}
			EndValue();
		}

		/// <summary>
		/// The first half of a two-step read: it creates the object with Activator from the given
		/// type and enters the struct. The member reads and EndReadObject are left to the caller. A
		/// missing value returns null without pushing state.
		/// </summary>
		public override object BeginReadObject(string iName, Type type) {
			XmlElement currNode = GetValueNodeContentsForName(iName);
			if (currNode == null)
				return null;
			if (currNode.Name != "struct")
				throw new XmlRpcSerializationException();

			PushState(StateKind.Struct);
			fCurrentParamElement = currNode;
			return Activator.CreateInstance(type);
		}

		/// <summary>
		/// Expects the cursor still on the struct that BeginReadObject entered. Pops Struct, then
		/// moves the cursor with the same parent-climbing steps as ReadComplex.
		/// </summary>
		public override void EndReadObject(string iName, object iValue) {
			XmlElement currNode = fCurrentParamElement;
			if (currNode == null || currNode.Name != "struct")
				throw new XmlRpcSerializationException();
			if (PopState() != StateKind.Struct)
				throw new XmlRpcSerializationException();

			switch (fCurrState) {
				case StateKind.Array:
					currNode = currNode.ParentNode as XmlElement;
					break;
				case StateKind.Params:
					currNode = currNode.ParentNode.ParentNode as XmlElement;
					break;
				case StateKind.Struct:
					fCurrentParamElement = currNode.ParentNode.ParentNode.ParentNode as XmlElement;
					return;
			}
			fCurrentParamElement = currNode.NextSibling as XmlElement;
		}

		public override decimal ReadCurrency(string iName) {
			return ReadDecimal(iName);
		}

		/// <summary>
		/// Parses the text written by WriteGuid; a malformed string throws from the Guid
		/// constructor.
		/// </summary>
		public override Guid ReadGuid(string iName) {
			return new Guid(ReadWideString(iName));
		}

		public override string ReadAnsiString(string iName) {
			XmlElement paramValueNode = GetValueNodeContentsForName(iName);
			if (paramValueNode.Name != "string")
				throw new XmlRpcSerializationException();
			return paramValueNode.InnerText;
		}

		/// <summary>
		/// Nil, a missing value and empty base64 text all read as null. Whitespace is trimmed
		/// before decoding.
		/// </summary>
		public override Binary ReadBinary(string iName) {
			XmlElement paramValueNode = GetValueNodeContentsForName(iName);
			if (paramValueNode == null || paramValueNode.Name == "nil")
				return null;
			if (paramValueNode.Name != "base64")
				throw new XmlRpcSerializationException();       

			string _string = paramValueNode.InnerText.Trim();
			if (_string.Length == 0)
				return null;
			return new Binary(Convert.FromBase64String(_string));
		}

		public override bool ReadBoolean(string iName) {
			XmlElement paramValueNode = GetValueNodeContentsForName(iName);
			if (paramValueNode.Name != "boolean")
				throw new XmlRpcSerializationException();

			// Any text other than 1 after trimming, including true, reads as false.
			return paramValueNode.InnerText.Trim() == "1";
		}

		public override DateTime ReadDateTime(string iName) {
			XmlElement paramValueNode = GetValueNodeContentsForName(iName);
			if (paramValueNode.Name != "dateTime.iso8601")
				throw new XmlRpcSerializationException();

			// Tries the colon-separated form first and retries the compact form on
			// FormatException; text matching neither throws from the second ParseExact.
			try {
				return DateTime.ParseExact(paramValueNode.InnerText, DateFormat, DateTimeFormatInfo.InvariantInfo);
			} catch (FormatException) {
				return DateTime.ParseExact(paramValueNode.InnerText, OldDateFormat, DateTimeFormatInfo.InvariantInfo);
			}
		}

		public override decimal ReadDecimal(string iName) {
			// Decimals are read from string elements, matching WriteDecimal and WriteCurrency.
			return decimal.Parse(ReadWideString(iName), NumberFormatInfo.InvariantInfo);
		}

		public override double ReadDouble(string iName) {
			XmlElement paramValueNode = GetValueNodeContentsForName(iName);
			if (paramValueNode.Name != "double")
				throw new XmlRpcSerializationException();
			return double.Parse(paramValueNode.InnerText, NumberFormatInfo.InvariantInfo);
		}

		public override Enum ReadEnum(string iName, Type iType) {
			// ignoreCase is false, so a name must match a member's case exactly.
			return Enum.Parse(iType, ReadWideString(iName), false) as Enum;
		}

		public override ICustomEnum ReadCustomEnum(string iName) {
			// Needs TypeFactory to supply the enum object, which then receives the raw string.
			ICustomEnum res = TypeFactory.CreateEnum();
			res.StringValue = ReadWideString(iName);
			return res;
		}

		/// <summary>
		/// Loads the whole document with XmlResolver set to null, so external resources are not
		/// resolved, then classifies the root. For a call, the method name is kept and the cursor
		/// goes to the first param. For a response, the cursor goes to the fault element when there
		/// is one, otherwise to the first param.
		/// </summary>
		public override void ReadFromStream(Stream iStream) {
			fReader = new XmlDocument();
			fReader.XmlResolver = null;
			fReader.Load(iStream);

			if (fReader.DocumentElement.Name == "methodRequest" || fReader.DocumentElement.Name == "methodCall")
				fType = XmlRpcType.Request;
			else if (fReader.DocumentElement.Name == "methodResponse")
				fType = XmlRpcType.Response;
			else
				throw new XmlRpcSerializationException();

			XmlElement m = fReader.DocumentElement;
			if (fType == XmlRpcType.Request) {
				m = m.SelectSingleNode("methodName") as XmlElement;
				if (m == null)
					throw new XmlRpcSerializationException();
				// InnerXml is used, so any markup inside methodName stays part of the name.
				fMethodName = m.InnerXml;

				m = fReader.DocumentElement.SelectSingleNode("params") as XmlElement;
				if (m == null)
					throw new XmlRpcSerializationException();
				fCurrentParamElement = m.FirstChild as XmlElement;
			}
			else {
				m = m.SelectSingleNode("fault") as XmlElement;
				if (m == null) {
					m = fReader.DocumentElement.SelectSingleNode("params") as XmlElement;
					if (m == null)
						throw new XmlRpcSerializationException();
					m = m.FirstChild as XmlElement;
				}
				else
					fType = XmlRpcType.FaultResponse;
				fCurrentParamElement = m;
			}
		}

		/// <summary>
		/// Saves the outer cursor, reads each value under array/data in Array state, then restores
		/// the cursor so the enclosing read continues after the array. Items are collected in an
		/// ArrayList and copied into an array of iType's element type.
		/// </summary>
		public override Array ReadArray(string iName, Type iType, StreamingFormat aFormat) {
			XmlElement paramValueNode = GetValueNodeContentsForName(iName);
			if (paramValueNode == null || paramValueNode.Name == "nil")
				return null;
			if (paramValueNode.Name != "array")
				throw new XmlRpcSerializationException();

			paramValueNode = paramValueNode.FirstChild as XmlElement;
			if (paramValueNode.Name != "data")
				throw new XmlRpcSerializationException();
			XmlElement l = fCurrentParamElement;
			fCurrentParamElement = paramValueNode.FirstChild as XmlElement;

			PushState(StateKind.Array);
			ArrayList res = new ArrayList();
			// Each Read moves the cursor to the next value; an empty data element leaves it null
			// and yields an empty array.
			while (fCurrentParamElement != null) {
				res.Add(Read("", iType.GetElementType(), aFormat));
			}

			PopState();
			fCurrentParamElement = l;
			return res.ToArray(iType.GetElementType());
		}

		public override int ReadInt32(string iName) {
			XmlElement paramValueNode = GetValueNodeContentsForName(iName);
			// Accepts both i4 and int tags; WriteInt32 writes i4.
			if (paramValueNode.Name != "i4" && paramValueNode.Name != "int")
				throw new XmlRpcSerializationException();
			return int.Parse(paramValueNode.InnerText);
		}

		public override long ReadInt64(string iName) {
			return long.Parse(ReadWideString(iName));
		}

		public override string ReadUtf8String(string iName) {
			return ReadWideString(iName);
		}

		public override object ReadVariant(string iName) {
			// Peeks at the type element, then restores the cursor so the typed read below consumes
			// the same value again.
			XmlElement l = fCurrentParamElement;
			XmlElement paramValueNode = GetValueNodeContentsForName(iName);
			fCurrentParamElement = l;

			switch (paramValueNode.Name) {
				case "string":
					return ReadWideString(iName);
				case "int":
				case "i4":
					return ReadInt32(iName);
				case "base64":
					return ReadBinary(iName);
				case "boolean":
					return ReadBoolean(iName);
				case "double":
					return ReadDouble(iName);
				case "dateTime.iso8601":
					return ReadDateTime(iName);
				default:
					// Only the tags listed above are mapped; nil, struct, array and any others
					// throw.
					throw new XmlRpcSerializationException("Variant type \"" + paramValueNode.Name + "\" not supported for \"" + iName + "\"");
			}
		}

		public override string ReadWideString(string iName) {
			XmlElement paramValueNode = GetValueNodeContentsForName(iName);
			if (paramValueNode.Name != "string")
				throw new XmlRpcSerializationException();
			return paramValueNode.InnerText;
		}

		public override void WriteXml(string iName, XmlNode iValue) {
			// XML nodes travel as their OuterXml inside a string element.
			string lStr = iValue == null ? null : iValue.OuterXml;
			WriteWideString(iName, lStr);
		}

		public override XmlNode ReadXml(string iName) {
			string lStr = ReadWideString(iName);
			// An empty string element reads back as null.
			if (lStr == null || lStr.Length == 0)
				return null;
			XmlDocument lDoc = new XmlDocument();
			lDoc.XmlResolver = null;
			lDoc.LoadXml(lStr);
			return lDoc.DocumentElement;
		}

		/// <summary>
		/// For ICustomArrayType with a factory set, the list comes from TypeFactory and supplies
		/// its own element type. Otherwise iType is instantiated and the element type is the first
		/// generic argument of its base type; for example, a class deriving from List&lt;int&gt;
		/// yields int. The cursor is saved and restored as in ReadArray.
		/// </summary>
		public override System.Collections.IList ReadGenericArray(string iName, Type iType, StreamingFormat aFormat) {
			XmlElement paramValueNode = GetValueNodeContentsForName(iName);
			if (paramValueNode.Name != "array")
				throw new XmlRpcSerializationException();

			paramValueNode = paramValueNode.FirstChild as XmlElement;
			if (paramValueNode.Name != "data")
				throw new XmlRpcSerializationException();
			XmlElement l = fCurrentParamElement;
			fCurrentParamElement = paramValueNode.FirstChild as XmlElement;

			PushState(StateKind.Array);
			IList res;
			Type lItemType;
			if (iType == typeof(ICustomArrayType) && TypeFactory != null) {
				res = TypeFactory.CreateArray();
				lItemType = ((ICustomArrayType)res).ElementType;
			}
			else {
				lItemType = iType.BaseType.GetGenericArguments()[0];
				res = (IList)Activator.CreateInstance(iType);
			}

			ICustomArrayType lCustomArray = res as ICustomArrayType;
			// The Before and After hooks bracket the item reads when the list implements
			// ICustomArrayType.
			if (lCustomArray != null)
				lCustomArray.BeforeReadArray();
			while (fCurrentParamElement != null) {
				// The name is ignored in Array state, so null works like the empty name used in
				// ReadArray.
				res.Add(Read(null, lItemType, aFormat));
			}
			if (lCustomArray != null)
				lCustomArray.AfterReadArray();

			PopState();
			fCurrentParamElement = l;
			return res;
		}

		/// <summary>
		/// Writes an IList the same way WriteArray writes an array, calling the custom-array hooks
		/// around the items.
		/// </summary>
		public override void WriteGenericArray(string iName, IList iValue, StreamingFormat aFormat) {
			BeginValue(iName);
			fWriter.WriteStartElement("array");
			PushState(StateKind.Array);
			fWriter.WriteStartElement("data");

			ICustomArrayType lCustomArray = iValue as ICustomArrayType;
			if (lCustomArray != null)
				lCustomArray.BeforeWriteArray();
			foreach (object o in iValue) {
				Write("", o, aFormat);
			}
			if (lCustomArray != null)
				lCustomArray.AfterWriteArray();

			if (PopState() != StateKind.Array)
				throw new XmlRpcSerializationException("Invalid state");
			fWriter.WriteEndElement();
			fWriter.WriteEndElement();
			EndValue();
		}
	}


#endregion Serializer

#region Message

	/// <summary>
	/// Message that keeps its content in an XmlRpcSerializer and travels as text/xml.
	/// </summary>
	[Message]
	public class XmlRpcMessage : Message
	{
		public override IMessage Clone() {
			var lRes = new XmlRpcMessage();
			lRes.CloneFrom(this);
			return lRes;
		}

		public override string DefaultDispatcherName {
			get { return "xmlrpc"; }
		}

		/// <summary>
		/// Picks the serializer kind from the message type. The method name is the interface and
		/// message names joined by a dot, which DoReadFromStream splits on receipt; for example,
		/// Calc and Add give Calc.Add.
		/// </summary>
		public override void InitializeMessage(IChannel aChannel, string aInterfaceName, string aMessageName, MessageType aMessageType) {
			base.InitializeMessage(aChannel, aInterfaceName, aMessageName, aMessageType);
			switch (aMessageType) {
				case MessageType.Request:
					SerializerInstance = new XmlRpcSerializer(XmlRpcType.Request, aInterfaceName + "." + aMessageName);
					break;
				case MessageType.Response:
					SerializerInstance = new XmlRpcSerializer(XmlRpcType.Response, aInterfaceName + "." + aMessageName);
					break;
				case MessageType.Exception:
					SerializerInstance = new XmlRpcSerializer(XmlRpcType.FaultResponse, aInterfaceName + "." + aMessageName); 				
					break;				
				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Replaces any serializer with a fault one and writes the exception into it at once.
		/// </summary>
		public override void InitializeExceptionMessage(IChannel aChannel, string aInterfaceName, string aMessageName, Exception aException) {
			base.InitializeExceptionMessage(aChannel, aInterfaceName, aMessageName, aException);
			SerializerInstance = new XmlRpcSerializer(XmlRpcType.FaultResponse, "");
			WriteException(aException);
		}

		/// <summary>
		/// Same mapping as InitializeMessage but with an empty method name and no base call.
		/// </summary>
		public override void InitializeMessageEx(IChannel aChannel, MessageType aMessageType) {
			switch (aMessageType) {
				case MessageType.Request:
					SerializerInstance = new XmlRpcSerializer(XmlRpcType.Request, "");
					break;
				case MessageType.Response:
					SerializerInstance = new XmlRpcSerializer(XmlRpcType.Response, "");
					break;
				case MessageType.Exception:
					SerializerInstance = new XmlRpcSerializer(XmlRpcType.FaultResponse, "");
					break;
				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// With the serializer dropped, the next DoReadFromStream builds a new one from the stream.
		/// </summary>
		public override void Clear() {
			SerializerInstance = null;
		}

		protected override void DoWriteToStream(Stream iStream) {
			SerializerInstance.WriteToStream(iStream);
		}

		protected override void DoReadFromStream(Stream iStream) {
			// Reuses an existing serializer by reloading it; otherwise creates one in read mode.
			XmlRpcSerializer lSerializer = (XmlRpcSerializer)(object)SerializerInstance;
			if (lSerializer == null) {
				lSerializer = new XmlRpcSerializer(iStream);
				SerializerInstance = lSerializer;
			}
			else
				lSerializer.ReadFromStream(iStream);

			switch (lSerializer.Type) {
				case XmlRpcType.FaultResponse:
					this.MessageType = MessageType.Exception;
					ProcessException();				
					break;
				case XmlRpcType.Request:
					this.MessageType = MessageType.Request;
					MessageName = lSerializer.MethodName;
					// Splits at the first dot, so a.b.c gives interface a and message b.c; a name
					// with no dot leaves the interface empty.
					int lDotPos = MessageName.IndexOf('.');
					if (lDotPos == -1)
						InterfaceName = "";
					else {
						InterfaceName = MessageName.Substring(0, lDotPos);
						MessageName = MessageName.Substring(lDotPos + 1);
					}
					break;
				case XmlRpcType.Response:
					this.MessageType = MessageType.Response;
					break;
			}
		}

		/// <summary>
		/// Serialization errors and ServerSetupException get fixed codes that ReadException maps
		/// back to those types. Any other exception gets code 1, with its type name and message
		/// joined by a colon and a space.
		/// </summary>
		public override void WriteException(Exception e) {
			if (e is XmlRpcSerializationException)
				((XmlRpcSerializer)(object)SerializerInstance).WriteException(-32600, e.Message);
			else if (e is BranoMex.SDK.Exceptions.ServerSetupException) 
				((XmlRpcSerializer)(object)SerializerInstance).WriteException(-32602, e.Message); 
			else 
			((XmlRpcSerializer)(object)SerializerInstance).WriteException(1, e.GetType().Name + ": " + e.Message);
		}

		/// <summary>
		/// Codes listed in the switch become typed exceptions. Other faults have their text split
		/// into a type name and a message for CreateException.
		/// </summary>
		public override Exception ReadException() {
			int lCode;
			string lMessage;
			((XmlRpcSerializer)(object)SerializerInstance).ReadException(out lMessage, out lCode);

			switch (lCode) {
				case -32700://Parse error
				case -32701://Unsupported encoding
				case -32702://Invalid character for encoding
				case -32600://server error 
				case -32300://transport error
				case -32603://Internal XML-RPC Error
					return new XmlRpcSerializationException();
				case -32602 : //Invalid setup
					return new Exceptions.ServerSetupException(lMessage);
			}

			int p = lMessage.IndexOf(": ");
			// The split happens only when ": " comes before the first space, so the prefix is one
			// word. For example, "Foo: bad" gives Foo and bad, while "bad input: x" stays a plain
			// Exception.
			if ((p == -1) || (p > lMessage.IndexOf(' ')))
				return new Exception(lMessage);
			string ei = lMessage.Substring(0, p);
			lMessage = lMessage.Substring(p + 2);

			return CreateException(ei, lMessage);
		}

		public override string ContentType {
			get {
				return "text/xml";
			}
		}

		/// <summary>
		/// A plain substring check for one of the root tags written without attributes; the content
		/// is not parsed.
		/// </summary>
		public override bool Validate(string content) {
			return (content.IndexOf("<methodRequest>") != -1) 
				|| (content.IndexOf("<methodCall>") != -1)
				|| (content.IndexOf("<methodResponse>") != -1);
		}
	}

#endregion Message

}
