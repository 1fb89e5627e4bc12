// Stand-in for the JSON-RPC message of the BranoMex remoting SDK core and its JSON object model (both
// missing from the repo), under 004's JsonSerializer: requests {"method":"Service.Method","params":{..},
// "id":..}, replies {"version":"1.1","result":..,"id":..} or {"error":{..}}. Compiled into SeltaTro.dll.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using BranoMex.SDK.Types;

namespace BranoMex.SDK
{
    public enum JsonObjectType { Object, Array, String, Number, True, False, Null }

    public class JsonSerializerException : Exception
    {
        public JsonSerializerException(string aMessage) : base(aMessage) { }
    }

    public abstract class JsonBaseObject
    {
        public abstract JsonObjectType Type { get; }
        public abstract void Write(StringBuilder aText);

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }

        public static JsonBaseObject Parse(string aText)
        {
            int pos = 0;
            JsonBaseObject r = ParseValue(aText, ref pos);
            SkipSpace(aText, ref pos);
            if (pos != aText.Length) throw new JsonSerializerException("Unexpected text after the JSON value at " + pos);
            return r;
        }

        static void SkipSpace(string s, ref int p) { while (p < s.Length && char.IsWhiteSpace(s[p])) p++; }

        static JsonBaseObject ParseValue(string s, ref int p)
        {
            SkipSpace(s, ref p);
            if (p >= s.Length) throw new JsonSerializerException("Unexpected end of JSON text");
            char c = s[p];
            if (c == '{')
            {
                JsonObject o = new JsonObject();
                p++;
                SkipSpace(s, ref p);
                if (s[p] == '}') { p++; return o; }
                while (true)
                {
                    SkipSpace(s, ref p);
                    JsonString key = ParseValue(s, ref p) as JsonString;
                    if (key == null) throw new JsonSerializerException("Object key expected at " + p);
                    SkipSpace(s, ref p);
                    if (s[p++] != ':') throw new JsonSerializerException("':' expected at " + p);
                    o.Add(key, ParseValue(s, ref p));
                    SkipSpace(s, ref p);
                    if (s[p] == ',') { p++; continue; }
                    if (s[p] == '}') { p++; return o; }
                    throw new JsonSerializerException("',' or '}' expected at " + p);
                }
            }
            if (c == '[')
            {
                JsonArray a = new JsonArray();
                p++;
                SkipSpace(s, ref p);
                if (s[p] == ']') { p++; return a; }
                while (true)
                {
                    a.Add(ParseValue(s, ref p));
                    SkipSpace(s, ref p);
                    if (s[p] == ',') { p++; continue; }
                    if (s[p] == ']') { p++; return a; }
                    throw new JsonSerializerException("',' or ']' expected at " + p);
                }
            }
            if (c == '"')
            {
                StringBuilder sb = new StringBuilder();
                p++;
                while (s[p] != '"')
                {
                    if (s[p] == '\\')
                    {
                        p++;
                        switch (s[p])
                        {
                            case 'n': sb.Append('\n'); break;
                            case 'r': sb.Append('\r'); break;
                            case 't': sb.Append('\t'); break;
                            case 'b': sb.Append('\b'); break;
                            case 'f': sb.Append('\f'); break;
                            case 'u': sb.Append((char)int.Parse(s.Substring(p + 1, 4), NumberStyles.HexNumber)); p += 4; break;
                            default: sb.Append(s[p]); break;
                        }
                    }
                    else sb.Append(s[p]);
                    p++;
                }
                p++;
                return new JsonString(sb.ToString());
            }
            if (string.CompareOrdinal(s, p, "true", 0, 4) == 0) { p += 4; return new JsonTrue(); }
            if (string.CompareOrdinal(s, p, "false", 0, 5) == 0) { p += 5; return new JsonFalse(); }
            if (string.CompareOrdinal(s, p, "null", 0, 4) == 0) { p += 4; return new JsonNull(); }
            int start = p;
            while (p < s.Length && "+-0123456789.eE".IndexOf(s[p]) >= 0) p++;
            if (p == start) throw new JsonSerializerException("Unexpected character '" + c + "' at " + p);
            return new JsonNumber(decimal.Parse(s.Substring(start, p - start), NumberStyles.Float, CultureInfo.InvariantCulture));
        }
    }

    public class JsonString : JsonBaseObject
    {
        public JsonString(string aValue) { Value = aValue; }
        public string Value { get; private set; }
        public override JsonObjectType Type { get { return JsonObjectType.String; } }
        public override void Write(StringBuilder t)
        {
            t.Append('"');
            foreach (char c in Value)
            {
                switch (c)
                {
                    case '"': t.Append("\\\""); break;
                    case '\\': t.Append("\\\\"); break;
                    case '\n': t.Append("\\n"); break;
                    case '\r': t.Append("\\r"); break;
                    case '\t': t.Append("\\t"); break;
                    default:
                        if (c < ' ') t.Append("\\u").Append(((int)c).ToString("x4")); else t.Append(c);
                        break;
                }
            }
            t.Append('"');
        }
    }

    public class JsonNumber : JsonBaseObject
    {
        public JsonNumber(decimal aValue) { AsDecimal = aValue; }
        public JsonNumber(double aValue) { AsDecimal = (decimal)aValue; }
        public JsonNumber(int aValue) { AsDecimal = aValue; }
        public JsonNumber(long aValue) { AsDecimal = aValue; }
        public decimal AsDecimal { get; private set; }
        public double AsDouble { get { return (double)AsDecimal; } }
        public override JsonObjectType Type { get { return JsonObjectType.Number; } }
        public override void Write(StringBuilder t) { t.Append(AsDecimal.ToString(CultureInfo.InvariantCulture)); }
    }

    public class JsonTrue : JsonBaseObject
    {
        public override JsonObjectType Type { get { return JsonObjectType.True; } }
        public override void Write(StringBuilder t) { t.Append("true"); }
    }

    public class JsonFalse : JsonBaseObject
    {
        public override JsonObjectType Type { get { return JsonObjectType.False; } }
        public override void Write(StringBuilder t) { t.Append("false"); }
    }

    public class JsonNull : JsonBaseObject
    {
        public override JsonObjectType Type { get { return JsonObjectType.Null; } }
        public override void Write(StringBuilder t) { t.Append("null"); }
    }

    public class JsonArray : JsonBaseObject
    {
        readonly List<JsonBaseObject> fItems = new List<JsonBaseObject>();
        public override JsonObjectType Type { get { return JsonObjectType.Array; } }
        public int Count { get { return fItems.Count; } }
        public JsonBaseObject this[int aIndex] { get { return fItems[aIndex]; } }
        public void Add(JsonBaseObject aItem) { fItems.Add(aItem); }
        public override void Write(StringBuilder t)
        {
            t.Append('[');
            for (int i = 0; i < fItems.Count; i++)
            {
                if (i > 0) t.Append(',');
                fItems[i].Write(t);
            }
            t.Append(']');
        }
    }

    public class JsonObject : JsonBaseObject
    {
        readonly List<KeyValuePair<JsonString, JsonBaseObject>> fItems = new List<KeyValuePair<JsonString, JsonBaseObject>>();
        public override JsonObjectType Type { get { return JsonObjectType.Object; } }
        public int Count { get { return fItems.Count; } }
        public void Add(JsonString aKey, JsonBaseObject aValue) { fItems.Add(new KeyValuePair<JsonString, JsonBaseObject>(aKey, aValue)); }
        public int IndexOfTextKey(string aKey) { return fItems.FindIndex(i => i.Key.Value == aKey); }
        public JsonBaseObject GetValue(int aIndex) { return fItems[aIndex].Value; }
        public JsonBaseObject this[string aKey] { get { int i = IndexOfTextKey(aKey); return i < 0 ? null : fItems[i].Value; } }
        public override void Write(StringBuilder t)
        {
            t.Append('{');
            for (int i = 0; i < fItems.Count; i++)
            {
                if (i > 0) t.Append(',');
                fItems[i].Key.Write(t);
                t.Append(':');
                fItems[i].Value.Write(t);
            }
            t.Append('}');
        }
    }

    /// <summary>A JSON-RPC 1.1 message; the JSON tree it holds is read and written by JsonSerializer.</summary>
    [Message]
    public class JsonMessage : Message
    {
        internal JsonObject fRoot;
        internal JsonBaseObject fCurrObject;
        internal bool fHaveResult;
        JsonBaseObject fId;

        public bool WrapResult { get; set; }
        public bool SessionIdAsId { get; set; }
        public bool SendExtendedException { get; set; }

        public override string DefaultDispatcherName { get { return "json"; } }
        public override string ContentType { get { return "application/json; charset=utf-8"; } }

        public override bool Validate(string content) { return content.TrimStart().StartsWith("{"); }

        JsonBaseObject Id
        {
            get
            {
                if (SessionIdAsId && ClientID != Guid.Empty) return new JsonString(ClientID.ToString("B").ToUpper());
                return fId ?? new JsonNull();
            }
        }

        public override void InitializeMessage(IChannel aChannel, string aInterfaceName, string aMessageName, MessageType aMessageType)
        {
            base.InitializeMessage(aChannel, aInterfaceName, aMessageName, aMessageType);
            SerializerInstance = new JsonSerializer(this);
            fRoot = new JsonObject();
            fHaveResult = false;
            fCurrObject = null;
            if (aMessageType == MessageType.Response)
            {
                fRoot.Add(new JsonString("version"), new JsonString("1.1"));
                if (WrapResult)
                {
                    JsonObject result = new JsonObject();
                    fRoot.Add(new JsonString("result"), result);
                    fCurrObject = result;
                }
            }
            else
            {
                fRoot.Add(new JsonString("version"), new JsonString("1.1"));
                fRoot.Add(new JsonString("method"), new JsonString(aInterfaceName + "." + aMessageName));
                JsonObject pars = new JsonObject();
                fRoot.Add(new JsonString("params"), pars);
                fCurrObject = pars;
            }
        }

        public override void InitializeExceptionMessage(IChannel aChannel, string aInterfaceName, string aMessageName, Exception aException)
        {
            base.InitializeExceptionMessage(aChannel, aInterfaceName, aMessageName, aException);
            SerializerInstance = new JsonSerializer(this);
            fRoot = new JsonObject();
            fRoot.Add(new JsonString("version"), new JsonString("1.1"));
            WriteException(aException);
        }

        public override void WriteException(Exception e)
        {
            JsonObject error = new JsonObject();
            error.Add(new JsonString("name"), new JsonString(SendExtendedException ? e.GetType().Name : "JSONRPCError"));
            error.Add(new JsonString("code"), new JsonNumber(500));
            error.Add(new JsonString("message"), new JsonString(e.Message));
            fRoot.Add(new JsonString("error"), error);
        }

        public override Exception ReadException()
        {
            JsonObject error = fRoot["error"] as JsonObject;
            JsonString name = error == null ? null : error["name"] as JsonString;
            JsonString message = error == null ? null : error["message"] as JsonString;
            return CreateException(name == null ? "" : name.Value, message == null ? "" : message.Value);
        }

        public override IMessage Clone()
        {
            JsonMessage m = new JsonMessage { WrapResult = WrapResult, SessionIdAsId = SessionIdAsId, SendExtendedException = SendExtendedException };
            m.CloneFrom(this);
            return m;
        }

        protected override void DoWriteToStream(Stream aStream)
        {
            if (fRoot.IndexOfTextKey("id") < 0) fRoot.Add(new JsonString("id"), Id);
            byte[] b = Encoding.UTF8.GetBytes(fRoot.ToString());
            aStream.Write(b, 0, b.Length);
        }

        protected override void DoReadFromStream(Stream aStream)
        {
            string text = new StreamReader(aStream, Encoding.UTF8).ReadToEnd();
            fRoot = JsonBaseObject.Parse(text) as JsonObject;
            if (fRoot == null) throw new JsonSerializerException("A JSON-RPC message must be an object");
            SerializerInstance = new JsonSerializer(this);
            fHaveResult = false;
            fId = fRoot["id"];
            JsonString id = fId as JsonString;
            Guid g;
            if (SessionIdAsId && id != null && Guid.TryParse(id.Value, out g)) ClientID = g;
            JsonBaseObject error = fRoot["error"];
            JsonString method = fRoot["method"] as JsonString;
            if (error != null && error.Type != JsonObjectType.Null)
            {
                MessageType = MessageType.Exception;
                ProcessException();
            }
            else if (method != null)
            {
                MessageType = MessageType.Request;
                int dot = method.Value.LastIndexOf('.');
                InterfaceName = dot < 0 ? "" : method.Value.Substring(0, dot);
                MessageName = method.Value.Substring(dot + 1);
                fCurrObject = fRoot["params"] ?? new JsonObject();
            }
            else
            {
                MessageType = MessageType.Response;
                fCurrObject = fRoot["result"] ?? new JsonNull();
            }
        }
    }

}
