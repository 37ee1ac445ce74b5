/*
 * Copies the version name, version date and network id from the registered version information
 * provider into the registered VersionInfoModel. The model's server, balancing and instance fields
 * are not touched here.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Version.Commands
{
  internal class UpdateVersionInformationCommand : Command
  {
    public override void Execute()
    {
      VersionInfoModel versionInfoModel = ModelRegistry.Get<VersionInfoModel>();
      IVersionInformationProvider versionInformationProvider =
          ExternalDependenciesRegistry.Get<IVersionInformationProvider>();

      versionInfoModel.VersionName = versionInformationProvider.GetVersionName();
      versionInfoModel.VersionDate = versionInformationProvider.GetVersionDate();
      versionInfoModel.NetworkId = versionInformationProvider.GetNetworkId();
    }
  }
}
