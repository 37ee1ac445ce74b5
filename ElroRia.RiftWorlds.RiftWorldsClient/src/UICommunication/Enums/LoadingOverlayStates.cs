/*
 * Two forms of the loading overlay; Simple is the default zero value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums
{
    public enum LoadingOverlayStates
    {
        Simple,
        Detailed
    }
}
