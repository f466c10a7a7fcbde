// Stand-in for the LitJson library: JsonData, one value of a parsed JSON text (object, array, string,
// number or boolean) over a Newtonsoft.Json JToken. As in LitJson, a JSON null is a null JsonData, a
// missing key throws, and an object's values can also be reached by their position.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LitJson
{
    public class JsonData
    {
        private readonly JToken token;

        private JsonData(JToken token)
        {
            this.token = token;
        }

        internal static JsonData Wrap(JToken token)
        {
            return token == null || token.Type == JTokenType.Null ? null : new JsonData(token);
        }

        public bool IsArray => token is JArray;

        // The number of elements of an array or of keys of an object.
        public int Count
        {
            get
            {
                if (token is JArray array)
                    return array.Count;
                if (token is JObject obj)
                    return obj.Count;
                throw new InvalidOperationException("Instance of JsonData is not a list or dictionary");
            }
        }

        // An object's keys, in the order of the text.
        public ICollection<string> Keys => Object.Properties().Select(p => p.Name).ToList();

        // An array's element, or an object's value at that position.
        public JsonData this[int index]
        {
            get
            {
                if (token is JArray array)
                    return Wrap(array[index]);
                if (token is JObject obj)
                    return Wrap(obj.Properties().ElementAt(index).Value);
                throw new InvalidOperationException("Instance of JsonData is not a list or dictionary");
            }
        }

        // An object's value under that key; a missing key throws KeyNotFoundException.
        public JsonData this[string key]
        {
            get
            {
                JProperty property = Object.Property(key);
                if (property == null)
                    throw new KeyNotFoundException("The given key '" + key + "' was not present in the JSON object.");
                return Wrap(property.Value);
            }
        }

        // A number, or a string holding one, as an int.
        public static explicit operator int(JsonData data)
        {
            if (data == null)
                throw new InvalidCastException("A JSON null has no int value");
            try
            {
                return (int)data.token;
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
            {
                throw new InvalidCastException("Instance of JsonData doesn't hold an int: " + data, e);
            }
        }

        // A string gives itself, a number its invariant text, a boolean True/False, an object or array its JSON.
        public override string ToString()
        {
            switch (token.Type)
            {
                case JTokenType.String:
                    return (string)token;
                case JTokenType.Object:
                case JTokenType.Array:
                    return token.ToString(Formatting.None);
                default:
                    return Convert.ToString(((JValue)token).Value, CultureInfo.InvariantCulture);
            }
        }

        private JObject Object
        {
            get
            {
                if (token is JObject obj)
                    return obj;
                throw new InvalidOperationException("Instance of JsonData is not a dictionary");
            }
        }
    }
}
