/*
 * Three chest states with implicit values; Locked is the default zero value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Helpers
{
    public enum ChestStates 
    {
        Locked,
        Unlocking,
        Unlocked
    }
}
