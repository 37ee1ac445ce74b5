/*
 * Opens a given URL outside the client.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Services
{
	public interface IExternalNavigationProvider
	{
		void OpenUrl(string url);
	}
}
