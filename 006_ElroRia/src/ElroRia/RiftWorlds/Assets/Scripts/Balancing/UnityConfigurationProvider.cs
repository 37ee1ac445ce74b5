using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
    /// <summary>
    /// An engine-side balancing provider: its asset is loaded from the Resources path on first use
    /// and kept, since the configuration services ask their provider on every lookup.
    /// </summary>
    public abstract class UnityConfigurationProvider<TAsset> : ExternalService where TAsset : ScriptableObject, new()
    {
        private readonly string path;
        private TAsset asset;

        protected UnityConfigurationProvider(string path)
        {
            this.path = path;
        }

        protected TAsset Asset
        {
            get
            {
                if (asset == null)
                {
                    asset = ResourceManager.Get<TAsset>(path);
                }
                return asset;
            }
        }
    }
}
