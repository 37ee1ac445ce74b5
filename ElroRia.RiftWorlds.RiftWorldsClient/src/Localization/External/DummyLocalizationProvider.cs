using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Localization.External
{
    /// <summary>
    /// Always reports en-US and returns empty text for every id, with or without format arguments.
    /// </summary>
    public class DummyLocalizationProvider : ExternalService, ILocalizationProvider
    {
        public string GetCurrentLanguage()
        {
            return "en-US";
        }

        public string Text(string textId)
        {
            return "";
        }

        public string Text(string textId, params object[] args)
        {
            return "";
        }
    }
}
