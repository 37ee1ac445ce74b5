/*
 * Reports the current Platforms value, its platform path string and the bundle identifier.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Platform.External
{
    public interface IPlatformProvider
    {
        Platforms GetCurrentPlatform();
        string GetCurrentPlatformPath();
        string GetBundleIdentifier();
    }
}
