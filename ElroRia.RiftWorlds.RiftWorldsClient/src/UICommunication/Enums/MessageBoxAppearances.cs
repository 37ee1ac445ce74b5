namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums
{
    /// <summary>
    /// Tone of a message box; Positive is the default (0).
    /// </summary>
    public enum MessageBoxAppearances
    {
        Positive,
        Neutral,
        Negative,
        // Names used by code from other versions; an alias keeps the existing value.
        Alert = Negative,
    }
}
