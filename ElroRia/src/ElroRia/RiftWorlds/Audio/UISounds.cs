/*
 * The UI sounds UIAudioManager.PlaySound takes and keeps as LastSound.
 */
namespace ElroRia.RiftWorlds.Audio
{
    public enum UISounds
    {
        Button,
        Select
    }
}
