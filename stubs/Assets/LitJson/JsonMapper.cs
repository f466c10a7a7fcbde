// Stand-in for the LitJson library: JsonMapper.ToObject<T>(json) and JsonMapper.ToObject(json),
// as the project's scripts call them; the parsing is handed on to Newtonsoft.Json.
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LitJson
{
    public static class JsonMapper
    {
        // Strings stay strings (no date guessing); lists in a new object are replaced, not appended to.
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            DateParseHandling = DateParseHandling.None,
            ObjectCreationHandling = ObjectCreationHandling.Replace
        };

        // Fills a new T from the JSON text: public fields and properties by name, other keys skipped.
        public static T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, Settings);
        }

        // The JSON text as a JsonData tree (null for a JSON null).
        public static JsonData ToObject(string json)
        {
            using (JsonTextReader reader = new JsonTextReader(new StringReader(json)))
            {
                reader.DateParseHandling = DateParseHandling.None;
                return JsonData.Wrap(JToken.ReadFrom(reader));
            }
        }
    }
}
