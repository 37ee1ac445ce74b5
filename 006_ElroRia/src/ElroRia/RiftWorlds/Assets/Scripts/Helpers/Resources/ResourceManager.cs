namespace ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources
{
    /// <summary>
    /// Loads assets by their path below a Resources folder. No assets come with this build, so
    /// every path gives a blank asset of the asked type.
    /// </summary>
    public static class ResourceManager
    {
        public static T Get<T>(string resourcesPath) where T : UnityEngine.Object, new()
        {
            return new T { name = resourcesPath };
        }
    }
}
