// Stand-in for the project's Boomlagoon JSON object: a flat JSON object backed by System.Text.Json.
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using NodeObject = System.Text.Json.Nodes.JsonObject;

namespace Boomlagoon.JSON
{
    /// <summary>
    /// A JSON object the game's records are written to and read from.
    /// </summary>
    public class JsonObject
    {
        /// <summary>
        /// Keeps non-ASCII text as it is instead of escaping it.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        /// <summary>
        /// Rejects a repeated key while parsing, since the node tree would only fail on it later.
        /// </summary>
        static readonly JsonDocumentOptions parseOptions = new JsonDocumentOptions { AllowDuplicateProperties = false };

        readonly NodeObject values;

        public JsonObject() : this(new NodeObject()) { }

        JsonObject(NodeObject values)
        {
            this.values = values;
        }

        /// <summary>
        /// Parses JSON text; null when the text is not valid JSON, repeats a key or is not an object.
        /// </summary>
        public static JsonObject Parse(string text)
        {
            if (string.IsNullOrEmpty(text)) { return null; }
            try
            {
                return JsonNode.Parse(text, null, parseOptions) is NodeObject values ? new JsonObject(values) : null;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// Sets a value; a later Add of the same key replaces it.
        /// </summary>
        public void Add(string key, string value) { values[key] = value; }

        public void Add(string key, bool value) { values[key] = value; }

        public void Add(string key, double value) { values[key] = value; }

        public void Add(string key, float value) { values[key] = value; }

        public void Add(string key, int value) { values[key] = value; }

        public void Add(string key, long value) { values[key] = value; }

        /// <summary>
        /// The string under key; a number, bool, object or array comes back as its JSON text; null when absent or null.
        /// </summary>
        public string GetString(string key)
        {
            JsonNode node = values[key];
            if (node == null) { return null; }
            return node.GetValueKind() == JsonValueKind.String ? node.GetValue<string>() : node.ToJsonString(options);
        }

        /// <summary>
        /// The number under key; NaN when absent or not a number.
        /// </summary>
        public double GetNumber(string key)
        {
            string text = NumberText(key);
            return text == null ? double.NaN : double.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The number under key as a long (a fraction is cut off); 0 when absent or not a number.
        /// </summary>
        public long GetLong(string key)
        {
            string text = NumberText(key);
            if (text == null) { return 0; }
            return long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out long number) ? number : (long)double.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// True only when the value under key is the JSON literal true.
        /// </summary>
        public bool GetBoolean(string key)
        {
            JsonNode node = values[key];
            return node != null && node.GetValueKind() == JsonValueKind.True;
        }

        /// <summary>
        /// Compact JSON text of the object.
        /// </summary>
        public override string ToString()
        {
            return values.ToJsonString(options);
        }

        string NumberText(string key)
        {
            JsonNode node = values[key];
            return node != null && node.GetValueKind() == JsonValueKind.Number ? node.ToJsonString() : null;
        }
    }
}
