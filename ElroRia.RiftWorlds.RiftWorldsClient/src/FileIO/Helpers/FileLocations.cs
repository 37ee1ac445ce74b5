/*
 * Single-member enum; PersistentFiles is value 0 and the default.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.FileIO.Helpers
{
    public enum FileLocations
    {
        PersistentFiles,
    }
}
