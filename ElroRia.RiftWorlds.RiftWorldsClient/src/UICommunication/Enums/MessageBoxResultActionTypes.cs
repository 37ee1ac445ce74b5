namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums
{
    /// <summary>
    /// Ok is the default (0).
    /// </summary>
    public enum MessageBoxResultActionTypes
    {
        Ok,
        Cancel,
        // Names used by code from other versions; an alias keeps the existing value.
        Positive = Ok,
    }
}
