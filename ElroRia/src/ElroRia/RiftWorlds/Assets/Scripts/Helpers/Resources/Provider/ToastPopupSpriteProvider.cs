namespace ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources.Provider
{
    /// <summary>
    /// The backgrounds of the toast popups.
    /// </summary>
    public class ToastPopupSpriteProvider
    {
        private readonly string resourcesPath;

        public ToastPopupSpriteProvider(string resourcesPath)
        {
            this.resourcesPath = resourcesPath;
        }
    }
}
