/*
 * Turns a key of whatever type the implementer picks into an asset path string.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api {

  public interface IAssetPathProvider<TKeyType> {
    string GetAssetPath(TKeyType key);
  }
}
