/*
 * Returns text by id, optionally with params arguments, and the current language as a string.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Localization.External
{
    public interface ILocalizationProvider
    {
        #region '=== PUBLIC METHODS ==='

        string GetCurrentLanguage();

        string Text(string textId);

        string Text(string textId,params object[] args);

        #endregion
    }
}
