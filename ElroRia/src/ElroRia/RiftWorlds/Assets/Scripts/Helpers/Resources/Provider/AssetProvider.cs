namespace ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources.Provider
{
    /// <summary>
    /// The assets of one collection (a folder below Resources), by key.
    /// </summary>
    public class AssetProvider<TKey, TAsset> where TAsset : UnityEngine.Object, new()
    {
        private readonly string resourcesPath;

        public AssetProvider(string resourcesPath)
        {
            this.resourcesPath = resourcesPath;
        }

        public TAsset GetAsset(TKey key)
        {
            return ResourceManager.Get<TAsset>(resourcesPath + "/" + key);
        }
    }
}
