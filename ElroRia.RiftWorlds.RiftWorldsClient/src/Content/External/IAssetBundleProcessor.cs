/*
 * Processes a local bundle named by a ContentIdentifier and returns a bool result for callers to
 * check.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Content;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.External
{
    public interface IAssetBundleProcessor
    {
        bool ProcessLocalAssetBundle(ContentIdentifier newBundle);
    }
}
