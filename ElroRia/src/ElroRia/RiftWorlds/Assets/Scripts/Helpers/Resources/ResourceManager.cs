namespace ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources
{
    /// <summary>
    /// Loads assets by their path below a Resources folder. Only the balancing assets come with this
    /// build, so every other path (art, prefabs) gives a blank asset of the asked type.
    /// </summary>
    public static class ResourceManager
    {
        public static T Get<T>(string resourcesPath) where T : UnityEngine.Object, new()
        {
            return UnityEngine.Resources.Load<T>(resourcesPath) ?? new T { name = resourcesPath };
        }
    }
}
