/*
 * Signal whose payload is a bool, for the loading scene overlay.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Signals
{
  public class ShowLoadingSceneOverlaySignal : Signal<bool>
  {
  }
}
