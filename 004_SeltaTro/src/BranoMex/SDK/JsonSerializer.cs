/*
 * Maps SDK value reads and writes onto a JSON object tree held by the owning JsonMessage. Every
 * typed Read and Write method goes through IntReadObject or IntWriteObject, which choose the
 * target from the owner's current object: a keyed lookup or insert in an object, the next element
 * of an array, or the single "result" value of a response that isn't wrapped. The array and
 * complex methods save the owner's current object, the array cursor and the nesting flag, point
 * them at the child container, recurse, and then restore them, so these calls must stay strictly
 * nested. Decimals, currency, dates, GUIDs, enums, binary (as base64) and XML travel as JSON
 * strings, while booleans, doubles and integers use JSON literals and numbers.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using BranoMex.SDK.Types;
using BranoMex.SDK.Helpers;

namespace BranoMex.SDK
{
    public class JsonSerializer : Serializer
    {
        /// <summary>
        /// Position of the next element to hand out while the owner's current object is an array;
        /// the array readers set it to 0 and put the outer value back when they finish.
        /// </summary>
        private int fArrayIndex;
        /// <summary>
        /// Message whose current object, root, result flag, message type and WrapResult setting
        /// this serializer reads and changes; the serializer keeps no JSON tree of its own.
        /// </summary>
        private JsonMessage fOwner;
        /// <summary>
        /// True while reading inside an array or complex value, so that IntReadObject stops
        /// treating the current object as the single unwrapped response result.
        /// </summary>
        internal bool fNested;

        public JsonSerializer(JsonMessage aOwner)
        {
            fOwner = aOwner;
        }

        /// <summary>
        /// Finds the JSON value for one read. In an unwrapped response at top level, the whole
        /// current object is the result: the first call returns it and sets fHaveResult, and later
        /// calls return null. In an array the name is ignored and elements come out in order, so
        /// for [10, 20] three reads give 10, 20, null. In an object the name is looked up as a key,
        /// and a missing key gives null.
        /// </summary>
        private JsonBaseObject IntReadObject(string iName)
        {
            if (fOwner.MessageType == MessageType.Response && !fOwner.WrapResult && !fNested)
            {
                if (fOwner.fHaveResult)
                    return null;

                fOwner.fHaveResult = true;
                return fOwner.fCurrObject;
            }
            else if (fOwner.fCurrObject.Type == JsonObjectType.Array)
            {
                if (fArrayIndex < ((JsonArray)fOwner.fCurrObject).Count)
                {
                    JsonBaseObject item = ((JsonArray)fOwner.fCurrObject)[fArrayIndex];
                    fArrayIndex++;
                    return item;
                }
                else
                    return null;
            }
            else
            {
                JsonObject obj = (JsonObject)fOwner.fCurrObject;
                int index = obj.IndexOfTextKey(iName);

                if (index == -1)
                    return null;
                else
                    return obj.GetValue(index);
            }
        }

        /// <summary>
        /// Stores one value. In an unwrapped response with no current object, the value goes into
        /// the root under the key "result", and a second such write throws. Otherwise the value is
        /// appended to the current array, ignoring the name, or added to the current object under
        /// that name.
        /// </summary>
        private void IntWriteObject(string iName, JsonBaseObject obj)
        {
            if (fOwner.MessageType == MessageType.Response && !fOwner.WrapResult && fOwner.fCurrObject == null)
            {
                if (fOwner.fHaveResult)
                    throw new JsonSerializerException("Only one result allowed when WrapResult is false");
                fOwner.fRoot.Add(new JsonString("result"), obj);
                fOwner.fHaveResult = true;
            }
            else
                if (fOwner.fCurrObject.Type == JsonObjectType.Array)
                    ((JsonArray)fOwner.fCurrObject).Add(obj);
                else
                    ((JsonObject)fOwner.fCurrObject).Add(new JsonString(iName), obj);
        }

        public override string ReadAnsiString(string iName)
        {
            return ReadWideString(iName);
        }

        public override Array ReadArray(string iName, Type iType, StreamingFormat aFormat)
        {
            JsonArray box = IntReadObject(iName) as JsonArray;
            if (box == null)
                return null;

            // Resets the element cursor for this array. The outer cursor is saved and restored
            // afterwards, so an enclosing array continues from its own position.
            int oldArrayIndex = fArrayIndex;
            fArrayIndex = 0;
            JsonBaseObject oldObj = fOwner.fCurrObject;
            fOwner.fCurrObject = box;

            // For int[] this gives int; the result is sized from the JSON element count, so its
            // length always matches the source array.
            Type elementType = iType.GetElementType();

            bool oldNested = fNested;
            // Set so that elements are taken from the array rather than the whole object being
            // returned as the response result.
            fNested = true;

            Array arr = Array.CreateInstance(elementType, box.Count);
            for (int i = 0; i < arr.Length; i++)
            {
                // An empty name is enough because, while the array is current, IntReadObject
                // ignores names and returns the next element.
                arr.SetValue(Read("", elementType, aFormat), i);
            }

            fNested = oldNested;

            fOwner.fCurrObject = oldObj;
            fArrayIndex = oldArrayIndex;
            return arr;
        }

        public override IList ReadGenericArray(string iName, Type iType, StreamingFormat aFormat)
        {
            JsonArray box = IntReadObject(iName) as JsonArray;
            if (box == null)
                return null;

            int oldArrayIndex = fArrayIndex;
            fArrayIndex = 0;
            JsonBaseObject oldObj = fOwner.fCurrObject;
            fOwner.fCurrObject = box;

            bool oldNested = fNested;
            fNested = true;

            IList targetList;
            Type elementType;

            // The ICustomArrayType interface cannot be instantiated, so the factory supplies both
            // the list and its element type.
            if (iType == typeof(ICustomArrayType) && TypeFactory != null)
            {
                targetList = TypeFactory.CreateArray();
                elementType = ((ICustomArrayType)targetList).ElementType;
            }
            else
            {
                targetList = (IList)Activator.CreateInstance(iType);
                // List<int> yields int from its generic argument; a non-generic list type falls
                // back to GetElementType.
                elementType = iType.IsGenericType ? iType.GetGenericArguments()[0] : iType.GetElementType();
            }

            ICustomArrayType customArray = targetList as ICustomArrayType;
            if (customArray != null)
                customArray.BeforeReadArray();

            for (int i = 0; i < box.Count; i++)
            {
                targetList.Add(Read("", elementType, aFormat));
            }

            if (customArray != null)
                customArray.AfterReadArray();

            fNested = oldNested;

            fOwner.fCurrObject = oldObj;
            fArrayIndex = oldArrayIndex;
            return targetList;
        }

        public override Binary ReadBinary(string iName)
        {
            string str = ReadWideString(iName);
            if (str == null)
                return null;

            // Convert.FromBase64String throws FormatException on text that is not valid base64; a
            // missing or non-string value has already returned null.
            return new Binary(Convert.FromBase64String(str));
        }

        public override Boolean ReadBoolean(string iName)
        {
            JsonBaseObject obj = IntReadObject(iName);

            // Only the JSON literal true counts; false, null, a missing key, a number or the
            // string "true" all read as false.
            if (obj == null || obj.Type != JsonObjectType.True)
                return false;

            return true;
        }

        public override BranoMex.SDK.Types.ComplexType ReadComplex(string aName, Type aType)
        {
            JsonBaseObject obj = IntReadObject(aName);
            if (obj == null || obj.Type != JsonObjectType.Object)
                return null;

            BranoMex.SDK.Types.ComplexType cplx;
            // When a factory is set, the type it creates is used and aType is ignored.
            if (TypeFactory != null)
                cplx = TypeFactory.CreateComplex(null);
            else
                cplx = (BranoMex.SDK.Types.ComplexType)Activator.CreateInstance(aType);

            JsonBaseObject oldObj = fOwner.fCurrObject;

            bool oldNested = fNested;
            fNested = true;

            // The complex type then reads its own fields by name from this JSON object.
            fOwner.fCurrObject = obj;
            cplx.ReadComplex(this);

            fNested = oldNested;

            fOwner.fCurrObject = oldObj;

            return cplx;
        }

        public override Decimal ReadCurrency(string iName)
        {
            return ReadDecimal(iName);
        }

        public override DateTime ReadDateTime(string iName)
        {
            return SoapSerializer.StrToSOAPDateTime(ReadWideString(iName));
        }

        public override Decimal ReadDecimal(string iName)
        {
            JsonBaseObject obj = IntReadObject(iName);
            // Numbers are taken directly. Strings are parsed with the invariant culture, which
            // matches how WriteDecimal and WriteCurrency store values, so "12.5" becomes 12.5m.
            // Anything else, including a missing key, gives 0.
            if (obj != null && obj.Type == JsonObjectType.Number)
                return ((JsonNumber)obj).AsDecimal;
            else if (obj != null && obj.Type == JsonObjectType.String)
                return Decimal.Parse(((JsonString)obj).Value, NumberFormatInfo.InvariantInfo);
            else
                return 0;
        }

        public override Double ReadDouble(string iName)
        {
            JsonBaseObject obj = IntReadObject(iName);
            // Uses the same number-or-string rule as ReadDecimal; in the string case, text that is
            // not a number throws FormatException.
            if (obj != null && obj.Type == JsonObjectType.Number)
                return (Double)((JsonNumber)obj).AsDouble;
            else if (obj != null && obj.Type == JsonObjectType.String)
                return Double.Parse(((JsonString)obj).Value, NumberFormatInfo.InvariantInfo);
            else
                return 0;
        }

        public override Enum ReadEnum(string iName, Type iType)
        {
            // The match is case-sensitive, so the text must equal the enum name that WriteEnum
            // wrote.
            return Enum.Parse(iType, ReadWideString(iName), false) as Enum;
        }

        public override ICustomEnum ReadCustomEnum(string iName)
        {
            ICustomEnum ce = TypeFactory.CreateEnum();

            ce.StringValue = ReadWideString(iName);
            return ce;

        }

        public override void ReadFromStream(Stream iStream)
        {
            // Parsing the stream is left to the owning message; this class only walks the owner's
            // current object afterwards.
            fOwner.ReadFromStream(iStream);
        }

        public override Guid ReadGuid(string iName)
        {
            // Accepts the default Guid.ToString format that WriteGuid produces.
            return new Guid(ReadWideString(iName));
        }

        public override Int32 ReadInt32(string iName)
        {
            // Goes through ReadDecimal, so numeric strings are accepted. The decimal-to-int cast
            // drops any fraction (3.9 becomes 3) and throws OverflowException outside the Int32
            // range.
            return (Int32)ReadDecimal(iName);
        }

        public override Int64 ReadInt64(string iName)
        {
            return (Int64)ReadDecimal(iName);
        }

        public override string ReadUtf8String(string iName)
        {
            return ReadWideString(iName);
        }

        public override object ReadVariant(string iName)
        {
            // Only string values come back; any other JSON value, or a missing key, gives null.
            return ReadWideString(iName);
        }

        public override string ReadWideString(string iName)
        {
            JsonBaseObject obj = IntReadObject(iName);
            if (obj == null || obj.Type != JsonObjectType.String)
                return null;
            else
                return ((JsonString)obj).Value;
        }

        public override XmlNode ReadXml(string iName)
        {
            string xml = ReadWideString(iName);
            if (xml == null)
                return null;
            else
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver set, LoadXml does not fetch external DTDs or entities named in
                // the text.
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                // The root element is returned; its XmlDocument stays reachable through
                // OwnerDocument.
                return doc.DocumentElement;
            }
        }

        public override void WriteAnsiString(string iName, string iValue)
        {
            WriteWideString(iName, iValue);
        }

        public override void WriteArray(string iName, Array iValue, StreamingFormat aFormat)
        {
            // A null array writes nothing, not even the key, whereas null strings, complex values,
            // streams and XML write JSON null.
            if (iValue == null)
                return;

            JsonBaseObject oldObj = fOwner.fCurrObject;

            JsonArray arr = new JsonArray();
            // The empty array is attached to the parent before it becomes current, so it lands
            // under iName (or as the response result), and the elements then go into it.
            IntWriteObject(iName, arr);

            fOwner.fCurrObject = arr;

            for (int i = 0; i < iValue.Length; i++)
                Write(iName, iValue.GetValue(i), aFormat);

            fOwner.fCurrObject = oldObj;
        }

        public override void WriteGenericArray(string iName, IList iValue, StreamingFormat aFormat)
        {
            if (iValue == null)
                return;

            JsonBaseObject oldObj = fOwner.fCurrObject;

            JsonArray arr = new JsonArray();
            IntWriteObject(iName, arr);
            fOwner.fCurrObject = arr;

            ICustomArrayType customArray = iValue as ICustomArrayType;
            if (customArray != null)
                customArray.BeforeWriteArray();

            for (int i = 0; i < iValue.Count; i++)
                Write(iName, iValue[i], aFormat);

            if (customArray != null)
                customArray.AfterWriteArray();

            fOwner.fCurrObject = oldObj;
        }

        public override void WriteBinary(string name, Stream value)
        {
            if (value == null)
            {
                IntWriteObject(name, new JsonNull());
                return;
            }

            // The whole stream is buffered in memory and then sent as a base64 string.
            byte[] b = StreamHelpers.StreamToBuffer(value);

            WriteWideString(name, Convert.ToBase64String(b));
        }

        public override void WriteBoolean(string iName, Boolean iValue)
        {
            if (iValue)
                IntWriteObject(iName, new JsonTrue());
            else
                IntWriteObject(iName, new JsonFalse());
        }

        public override void WriteComplex(string aName, BranoMex.SDK.Types.ComplexType aValue)
        {
            if (aValue == null)
            {
                IntWriteObject(aName, new JsonNull());
                return;
            }

            JsonObject json_ComplexObj = new JsonObject();
            JsonBaseObject oldObj = fOwner.fCurrObject;

            // The object is attached to the parent first and then made current, so that aValue
            // writes its fields as keys of this object.
            IntWriteObject(aName, json_ComplexObj);

            fOwner.fCurrObject = json_ComplexObj;
            aValue.WriteComplex(this);
            fOwner.fCurrObject = oldObj;
        }

        public override void WriteCurrency(string iName, Decimal iValue)
        {
            // Written as an invariant string such as "12.5" rather than a JSON number; ReadDecimal
            // accepts this string form.
            WriteWideString(iName, iValue.ToString(NumberFormatInfo.InvariantInfo));
        }

        public override void WriteDateTime(string iName, DateTime iValue)
        {
            // Rebuilding the value with Unspecified kind keeps its ticks but drops any Local or
            // Utc marking before it is formatted.
            WriteWideString(iName, SoapSerializer.SOAPDateTimeToStr(new System.DateTime(iValue.Ticks, System.DateTimeKind.Unspecified)));
        }

        public override void WriteDecimal(string iName, Decimal iValue)
        {
            WriteWideString(iName, iValue.ToString(NumberFormatInfo.InvariantInfo));
        }

        public override void WriteDouble(string iName, Double iValue)
        {
            IntWriteObject(iName, new JsonNumber((Double)iValue));
        }

        public override void WriteEnum(string iName, Enum iValue)
        {
            // The enum name is written, so a value named Red becomes "Red".
            WriteWideString(iName, iValue.ToString());
        }

        public override void WriteCustomEnum(string iName, ICustomEnum iValue)
        {
            WriteWideString(iName, iValue.StringValue);
        }

        public override void WriteGuid(string iName, Guid iValue)
        {
            WriteWideString(iName, iValue.ToString());
        }

        public override void WriteInt32(string iName, Int32 iValue)
        {
            IntWriteObject(iName, new JsonNumber(iValue));
        }

        public override void WriteInt64(string iName, Int64 iValue)
        {
            IntWriteObject(iName, new JsonNumber(iValue));
        }

        public override void WriteToStream(Stream iStream)
        {
            fOwner.WriteToStream(iStream);
        }

        public override void WriteUtf8String(string iName, string iValue)
        {
            WriteWideString(iName, iValue);
        }

        public override void WriteVariant(string iName, object iValue)
        {
            WriteWideString(iName, iValue.ToString());
        }

        public override void WriteWideString(string iName, string iValue)
        {
            if (iValue != null)
                IntWriteObject(iName, new JsonString(iValue));
            else
                IntWriteObject(iName, new JsonNull());
        }

        public override void WriteXml(string iName, XmlNode iValue)
        {
            if (iValue == null)
                IntWriteObject(iName, new JsonNull());
            else
                IntWriteObject(iName, new JsonString(iValue.OuterXml));
        }

        public override object BeginReadObject(string iName, Type aType)
        {
            // Activator needs a public parameterless constructor on aType and throws if there is
            // none.
            return Activator.CreateInstance(aType);
        }

        public override void WriteObject(string iName, object iValue)
        {
            if (iValue == null)
                IntWriteObject(iName, new JsonNull());
            else
                base.WriteObject(iName, iValue);
        }

        /// <summary>
        /// These begin and end hooks do nothing here, because containers are created in
        /// WriteComplex and the array writers.
        /// </summary>
        public override void BeginWriteObject(string iName, object iValue)
        {
        }

        public override void EndReadObject(string iName, object iValue)
        {
        }

        public override void EndWriteObject(string iName, object iValue)
        {
        }

    }
}
