/*
 * Asset bundle processor that reports every bundle as not processed, so LoadContentStartCommand
 * records no content as loaded.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Content;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.External
{
    public class DummyAssetBundleProcessor : ExternalService, IAssetBundleProcessor
    {
        public bool ProcessLocalAssetBundle(ContentIdentifier newBundle)
        {
            return false;
        }
    }
}
