/*
 * Signal whose payload is a float, for scene loading progress.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Signals
{
  public class UpdateSceneLoadingProgressSignal : Signal<float>
  {
  }
}
