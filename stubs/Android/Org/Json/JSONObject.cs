// Stand-in for org.json.JSONObject and org.json.JSONException (Xamarin: Org.Json).
using System.Text.Json;

namespace Org.Json
{
    public class JSONException : Java.Lang.Exception
    {
        public JSONException(string iMessage) : base(iMessage)
        {
        }
    }

    public class JSONObject : Java.Lang.Object
    {
        readonly JsonElement m_jeRoot;

        public JSONObject(string iJson)
        {
            try
            {
                using (JsonDocument jdDoc = JsonDocument.Parse(iJson ?? string.Empty))
                    m_jeRoot = jdDoc.RootElement.Clone();
            }
            catch (JsonException e)
            {
                throw new JSONException("Value " + iJson + " cannot be converted to JSONObject: " + e.Message);
            }
            if (m_jeRoot.ValueKind != JsonValueKind.Object)
                throw new JSONException("Value " + iJson + " cannot be converted to JSONObject");
        }

        public bool Has(string iName)
        {
            return m_jeRoot.TryGetProperty(iName, out _);
        }

        /// <summary>
        /// The value as a string; as Java does, a number or object gives its JSON text.
        /// </summary>
        public string GetString(string iName)
        {
            // A JSON null throws here, unlike Android's JSONObject, whose getString gives the text
            // "null" for it.
            if (!m_jeRoot.TryGetProperty(iName, out JsonElement jeValue) || jeValue.ValueKind == JsonValueKind.Null)
                throw new JSONException("No value for " + iName);
            return jeValue.ValueKind == JsonValueKind.String ? jeValue.GetString() : jeValue.GetRawText();
        }
    }
}
