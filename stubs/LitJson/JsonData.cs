// Replacement for LitJson (JsonData, JsonMapper) as SaveDataModel calls it: an ordered JSON tree whose
// parsing and writing are handed on to System.Text.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace LitJson
{
    public class JsonData : IEnumerable
    {
        object value;
        List<JsonData> array;
        Dictionary<string, JsonData> props;
        List<string> keys;

        public JsonData() { }
        public JsonData(object value) { this.value = value; }

        public bool IsArray { get { return array != null; } }

        List<JsonData> AsArray()
        {
            if (array == null) array = new List<JsonData>();
            return array;
        }

        Dictionary<string, JsonData> AsObject()
        {
            if (props == null) { props = new Dictionary<string, JsonData>(); keys = new List<string>(); }
            return props;
        }

        public ICollection<string> Keys { get { AsObject(); return keys; } }

        public int Count { get { return array != null ? array.Count : props != null ? props.Count : 0; } }

        public JsonData this[string key]
        {
            get { return AsObject().TryGetValue(key, out JsonData d) ? d : null; }
            set
            {
                if (!AsObject().ContainsKey(key)) keys.Add(key);
                props[key] = value;
            }
        }

        public JsonData this[int index]
        {
            get { return array != null ? array[index] : props[keys[index]]; }
            set { AsArray()[index] = value; }
        }

        public int Add(object v)
        {
            AsArray().Add(v == null ? null : v as JsonData ?? new JsonData(v));
            return array.Count - 1;
        }

        public IEnumerator GetEnumerator()
        {
            if (array != null) return array.GetEnumerator();
            List<JsonData> values = new List<JsonData>();
            if (props != null) foreach (string k in keys) values.Add(props[k]);
            return values.GetEnumerator();
        }

        static object Scalar(JsonData d)
        {
            if (d == null || d.value == null) throw new InvalidCastException("JsonData holds no value");
            return d.value;
        }

        public static explicit operator int(JsonData d) { return Convert.ToInt32(Scalar(d)); }
        public static explicit operator double(JsonData d) { return Convert.ToDouble(Scalar(d)); }
        public static explicit operator bool(JsonData d) { return Convert.ToBoolean(Scalar(d)); }
        public static explicit operator string(JsonData d) { return d == null || d.value == null ? null : Convert.ToString(d.value, System.Globalization.CultureInfo.InvariantCulture); }

        public static implicit operator JsonData(int v) { return new JsonData(v); }
        public static implicit operator JsonData(long v) { return new JsonData(v); }
        public static implicit operator JsonData(double v) { return new JsonData(v); }
        public static implicit operator JsonData(bool v) { return new JsonData(v); }
        public static implicit operator JsonData(string v) { return new JsonData(v); }

        public override string ToString() { return value != null ? Convert.ToString(value) : JsonMapper.ToJson(this); }

        internal void Write(Utf8JsonWriter w)
        {
            if (array != null)
            {
                w.WriteStartArray();
                foreach (JsonData d in array) Write(w, d);
                w.WriteEndArray();
            }
            else if (props != null)
            {
                w.WriteStartObject();
                foreach (string k in keys) { w.WritePropertyName(k); Write(w, props[k]); }
                w.WriteEndObject();
            }
            else
            {
                switch (value)
                {
                    case null: w.WriteNullValue(); break;
                    case bool b: w.WriteBooleanValue(b); break;
                    case string s: w.WriteStringValue(s); break;
                    case int i: w.WriteNumberValue(i); break;
                    case long l: w.WriteNumberValue(l); break;
                    default: w.WriteNumberValue(Convert.ToDouble(value)); break;
                }
            }
        }

        static void Write(Utf8JsonWriter w, JsonData d)
        {
            if (d == null) w.WriteNullValue(); else d.Write(w);
        }

        internal static JsonData Read(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    JsonData o = new JsonData();
                    o.AsObject();
                    foreach (JsonProperty p in e.EnumerateObject()) o[p.Name] = Read(p.Value);
                    return o;
                case JsonValueKind.Array:
                    JsonData a = new JsonData();
                    a.AsArray();
                    foreach (JsonElement i in e.EnumerateArray()) a.array.Add(Read(i));
                    return a;
                case JsonValueKind.String: return new JsonData(e.GetString());
                case JsonValueKind.True: return new JsonData(true);
                case JsonValueKind.False: return new JsonData(false);
                case JsonValueKind.Number:
                    if (e.TryGetInt32(out int n)) return new JsonData(n);
                    if (e.TryGetInt64(out long l)) return new JsonData(l);
                    return new JsonData(e.GetDouble());
                default: return null;
            }
        }
    }

    public static class JsonMapper
    {
        public static string ToJson(object obj)
        {
            JsonData d = obj as JsonData ?? new JsonData(obj);
            using (MemoryStream ms = new MemoryStream())
            {
                using (Utf8JsonWriter w = new Utf8JsonWriter(ms, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                    d.Write(w);
                return System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        public static JsonData ToObject(string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
                return JsonData.Read(doc.RootElement);
        }
    }
}
