namespace ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources.Provider
{
    /// <summary>
    /// The sprites of the runes.
    /// </summary>
    public class RuneSpritesProvider
    {
        private readonly string resourcesPath;

        public RuneSpritesProvider(string resourcesPath)
        {
            this.resourcesPath = resourcesPath;
        }
    }
}
