/*
 * Gives the client version name, plus the version date, network id and content version as
 * integers.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Version.External
{
    public interface IVersionInformationProvider
    {
        //example 0.9
        string GetVersionName();

        int GetVersionDate();
        int GetNetworkId();
        int GetContentVersion();
    }
}
