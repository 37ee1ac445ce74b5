/*
 * Explicit command codes 700 to 702 fix each member's numeric value.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums
{
    public enum ExternalGameCommands
    {
        Register = 700,
        GetAuthenticationToken = 701,
        AccountConnect = 702
    }
}
