/*
 * Unknown is the default 0, followed by the two global prime kinds.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums
{
    public enum PrimeTypes
    {
        Unknown,
        GlobalPrimeTime,
        GlobalPrimeDay,
    }
}
