// Stand-in for Unity's engine (UnityEngine.JsonUtility): FromJson hands the text on to
// Newtonsoft.Json over the serialized fields, then leaves no serializable class, List or array
// field null, as Unity's serializer does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class JsonUtility
    {
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldResolver(),
            MissingMemberHandling = MissingMemberHandling.Ignore,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
        };

        /// <summary>
        /// Unlike Unity, which rejects a MonoBehaviour or ScriptableObject type here, this stub has
        /// no such check and deserializes any T.
        /// </summary>
        public static T FromJson<T>(string json)
        {
            T result = JsonConvert.DeserializeObject<T>(json, settings);
            Serialization.FillDefaults(result, false);
            return result;
        }

        sealed class FieldResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                return Serialization.SerializedFields(objectType).Where(f => Serialization.IsSerializableType(f.FieldType)).Cast<MemberInfo>().ToList();
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Readable = true;
                property.Writable = true;
                return property;
            }
        }
    }
}
