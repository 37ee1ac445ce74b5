/*
 * Result of a length check: Ok, or which bound the input missed.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums
{
    public enum ValidationResults
    {
        Ok,
        TooShort,
        TooLong
    }
}
