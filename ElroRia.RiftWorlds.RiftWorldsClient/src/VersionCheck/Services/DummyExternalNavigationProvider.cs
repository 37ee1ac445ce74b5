/*
 * Navigation provider whose OpenUrl ignores the URL and does nothing.
 */
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Services
{
  public class DummyExternalNavigationProvider : ExternalService, IExternalNavigationProvider
  {
    public void OpenUrl(string url)
    {
    }
  }
}
