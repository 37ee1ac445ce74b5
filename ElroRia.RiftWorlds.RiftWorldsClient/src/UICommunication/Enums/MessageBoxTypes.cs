namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums
{
    /// <summary>
    /// TextInput is the only type that returns typed text.
    /// </summary>
    public enum MessageBoxTypes
    {
        YesNoRequest,
        OkConfirmation,
        TextInput,
        // Names used by code from other versions; an alias keeps the existing value.
        Yes_No = YesNoRequest,
    }
}
