/*
 * Expired is 0, so a default-initialized value reads as Expired.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums
{
    public enum TimestampStates
    {
        Expired,
        Active
    }
}
