namespace Core.Localization
{
    /// <summary>
    /// Localised texts by key. No text tables are loaded here, so a key stands for its own text.
    /// </summary>
    public static class Localize
    {
        public static string Text(string key)
        {
            return key;
        }
    }
}
