// Stand-in for the JsonFx JSON library's JsonReader and JsonWriter (not the library): only the two
// calls 003 makes, handed on to Newtonsoft.Json, which reads and writes public fields and
// properties by name; like JsonFx's reflection, a public property's non-public setter is used too.
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Pathfinding.Serialization.JsonFx
{
    public static class JsonReader
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new SetterResolver() };

        public static T Deserialize<T>(string value)
        {
            return JsonConvert.DeserializeObject<T>(value, settings);
        }

        private class SetterResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Writable |= (member as PropertyInfo)?.GetSetMethod(true) != null;
                return property;
            }
        }
    }

    public static class JsonWriter
    {
        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
