/*
 * Unknown is fixed at 0, so a default-initialized state reads as Unknown.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums
{
    public enum NetworkConnectionStates
    {
        Unknown = 0,
        Connecting,
        Connected,
        Disconnected
    }
}
