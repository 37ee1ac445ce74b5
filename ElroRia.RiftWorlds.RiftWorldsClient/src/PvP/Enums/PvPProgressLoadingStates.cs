/*
 * Loading state of PvP progress data; NotAvailable is the default zero value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums
{
    public enum PvPProgressLoadingStates
    {
        NotAvailable,
        Requested,
        Loaded
    }
}
