/*
 * Signal with no payload. VersionConfigEntry binds it to UpdateVersionInformationCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Version.Signals
{
  public class UpdateVersionInformationSignal : Signal
  {
  }
}
