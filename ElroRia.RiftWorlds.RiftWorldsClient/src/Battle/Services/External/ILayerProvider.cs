/*
 * Maps a layer name string to an integer layer value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services.External
{
    public interface ILayerProvider
    {
        int GetLayerByName(string layerName);
    }
}
