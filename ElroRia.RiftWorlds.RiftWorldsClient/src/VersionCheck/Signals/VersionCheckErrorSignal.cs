/*
 * Signal with no payload, for a version check error.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Signals
{
  public class VersionCheckErrorSignal : Signal
  {
  }
}
