/*
 * Parses a response into TResponseData by passing value.ToString() to JsonFx's JsonReader, so
 * value must be non-null and render as JSON text.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services.WebRequestHelpers;
using Pathfinding.Serialization.JsonFx;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Helpers
{
    public class JsonDeserializer : IDeserializer
    {
        public TResponseData Deserialize<TResponseData>(object value)
        {
            return JsonReader.Deserialize<TResponseData>(value.ToString());
        }
    }
}
