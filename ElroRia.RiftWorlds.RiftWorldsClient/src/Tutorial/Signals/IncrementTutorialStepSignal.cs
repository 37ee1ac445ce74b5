/*
 * Signal whose payload is a tutorial group value.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals
{
  public class IncrementTutorialStepSignal : Signal<TutorialGroups>
  {
  }
}
