/*
 * Two graphics quality levels; Low is the default zero value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Settings.Enums
{

    public enum GraphicsQualitySettings
    {
        Low,
        High,
    }
}
