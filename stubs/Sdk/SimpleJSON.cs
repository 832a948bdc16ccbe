// Stand-in for SimpleJSON (the old API with JSONClass and JSONData, where a missing key reads as a lazy node): reading and writing handed on to System.Text.Json.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace SimpleJSON
{
    /// <summary>
    /// A value of a JSON text. Scalars keep their text (JSON null as "null"), and AsInt, AsDouble and
    /// AsBool parse it (0 when it is no number). A missing key reads as a node that == null, counts 0,
    /// reads 0 and false, gives a null string and an empty AsArray.
    /// </summary>
    public class JSONNode
    {
        public virtual JSONNode this[string aKey] { get { return null; } set { } }

        public virtual JSONNode this[int aIndex] { get { return null; } }

        public virtual string Value { get { return ""; } }

        public virtual int Count { get { return 0; } }

        public virtual JSONArray AsArray { get { return this as JSONArray; } }

        public int AsInt
        {
            get
            {
                int value;
                return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
            }
        }

        public double AsDouble
        {
            get
            {
                double value;
                return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            }
        }

        /// <summary>"true" or "false" in any case, else whether there is any text.</summary>
        public bool AsBool
        {
            get
            {
                bool value;
                return bool.TryParse(Value, out value) ? value : !string.IsNullOrEmpty(Value);
            }
        }

        public static implicit operator JSONNode(string s)
        {
            return new JSONData(s);
        }

        public static implicit operator string(JSONNode d)
        {
            return (d == null) ? null : d.Value;
        }

        public static bool operator ==(JSONNode a, object b)
        {
            if (b == null && a is JSONLazyCreator)
            {
                return true;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(JSONNode a, object b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>Null for empty text; text that is not JSON throws a JsonException.</summary>
        public static JSONNode Parse(string aJSON)
        {
            if (string.IsNullOrWhiteSpace(aJSON))
            {
                return null;
            }
            using (JsonDocument document = JsonDocument.Parse(aJSON))
            {
                return Read(document.RootElement);
            }
        }

        static JSONNode Read(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    JSONClass obj = new JSONClass();
                    foreach (JsonProperty property in element.EnumerateObject())
                    {
                        obj.Add(property.Name, Read(property.Value));
                    }
                    return obj;
                case JsonValueKind.Array:
                    JSONArray array = new JSONArray();
                    foreach (JsonElement item in element.EnumerateArray())
                    {
                        array.Add(Read(item));
                    }
                    return array;
                case JsonValueKind.String:
                    return new JSONData(element.GetString());
                default:
                    return new JSONData(element.GetRawText(), false);
            }
        }

        /// <summary>The node as JSON text.</summary>
        public override string ToString()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                {
                    Write(writer);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        internal virtual void Write(Utf8JsonWriter writer)
        {
        }
    }

    public class JSONArray : JSONNode
    {
        List<JSONNode> m_List = new List<JSONNode>();

        public override JSONNode this[int aIndex]
        {
            get { return (aIndex < 0 || aIndex >= m_List.Count) ? new JSONLazyCreator() : m_List[aIndex]; }
        }

        public override JSONNode this[string aKey] { get { return new JSONLazyCreator(); } }

        public override int Count { get { return m_List.Count; } }

        internal void Add(JSONNode aItem)
        {
            m_List.Add(aItem);
        }

        public IEnumerator<JSONNode> GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        internal override void Write(Utf8JsonWriter writer)
        {
            writer.WriteStartArray();
            foreach (JSONNode item in m_List)
            {
                WriteValue(writer, item);
            }
            writer.WriteEndArray();
        }

        internal static void WriteValue(Utf8JsonWriter writer, JSONNode value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else
            {
                value.Write(writer);
            }
        }
    }

    /// <summary>A JSON object; its keys keep the order they were added in.</summary>
    public class JSONClass : JSONNode
    {
        Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();

        public override JSONNode this[string aKey]
        {
            get
            {
                JSONNode value;
                return m_Dict.TryGetValue(aKey, out value) ? value : new JSONLazyCreator();
            }
            set { m_Dict[aKey] = value; }
        }

        public override JSONNode this[int aIndex]
        {
            get { return (aIndex < 0 || aIndex >= m_Dict.Count) ? null : m_Dict.ElementAt(aIndex).Value; }
        }

        public override int Count { get { return m_Dict.Count; } }

        /// <summary>A key already present gets the new value.</summary>
        public void Add(string aKey, JSONNode aItem)
        {
            m_Dict[aKey] = aItem;
        }

        internal override void Write(Utf8JsonWriter writer)
        {
            writer.WriteStartObject();
            foreach (KeyValuePair<string, JSONNode> pair in m_Dict)
            {
                writer.WritePropertyName(pair.Key);
                JSONArray.WriteValue(writer, pair.Value);
            }
            writer.WriteEndObject();
        }
    }

    /// <summary>
    /// A scalar. Made from a string it is written back as a JSON string; a number, true, false or
    /// null read from JSON is written back as it was read.
    /// </summary>
    public class JSONData : JSONNode
    {
        string m_Data;
        bool quoted;

        public JSONData(string aData) : this(aData, true)
        {
        }

        internal JSONData(string aData, bool quoted)
        {
            m_Data = aData;
            this.quoted = quoted;
        }

        public override string Value { get { return m_Data; } }

        internal override void Write(Utf8JsonWriter writer)
        {
            if (quoted)
            {
                writer.WriteStringValue(m_Data);
            }
            else
            {
                writer.WriteRawValue(m_Data);
            }
        }
    }

    /// <summary>What a missing key or index reads as.</summary>
    internal class JSONLazyCreator : JSONNode
    {
        public override JSONNode this[string aKey] { get { return new JSONLazyCreator(); } }

        public override JSONNode this[int aIndex] { get { return new JSONLazyCreator(); } }

        public override JSONArray AsArray { get { return new JSONArray(); } }
    }

    public static class JSON
    {
        public static JSONNode Parse(string aJSON)
        {
            return JSONNode.Parse(aJSON);
        }
    }
}
