// Stand-in for the JsonFx JSON library's JsonReader and JsonWriter (not the library): only the two
// calls 003 makes, handed on to Newtonsoft.Json, which reads and writes public fields and
// properties by name.
using Newtonsoft.Json;

namespace Pathfinding.Serialization.JsonFx
{
    public static class JsonReader
    {
        public static T Deserialize<T>(string value)
        {
            return JsonConvert.DeserializeObject<T>(value);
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
