using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform.External;
using ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Commands
{
  /// <summary>
  /// Sends the player to the app's store page, built from the bundle identifier.
  /// </summary>
  internal class VersionCheckErrorCommand : Command
  {
    public override void Execute()
    {
      IPlatformProvider platformProvider = ExternalDependenciesRegistry.Get<IPlatformProvider>();

      IExternalNavigationProvider externalNavigationProvider =
          ExternalDependenciesRegistry.Get<IExternalNavigationProvider>();
      
      externalNavigationProvider.OpenUrl("market://details?id=" + platformProvider.GetBundleIdentifier());
    }
  }
}
