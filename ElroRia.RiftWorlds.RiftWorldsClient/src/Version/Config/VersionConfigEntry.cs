/*
 * Sets up the version feature. It binds UpdateVersionInformationSignal to
 * UpdateVersionInformationCommand, and binds one new VersionInfoModel in the model registry, which
 * that command later looks up and fills.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Version.Config
{
  internal class VersionConfigEntry : GameConfigEntry
  {
    public override void SetupSignalCommandBindings()
    {
      SignalRegistry.Bind(new UpdateVersionInformationSignal(), new UpdateVersionInformationCommand());
    }

    public override void SetupModelBindings()
    {
      ModelRegistry.Bind<VersionInfoModel>(new VersionInfoModel());
    }
  }
}
